// Stand-in for the host editor's SDK (not the real one): the interfaces and codes the drivers call.
using System;

namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// A settings page that the host shows for a driver.
	/// </summary>
	public interface IDriverControl
	{
	}

	/// <summary>
	/// What the host offers a driver: its settings and its address conversion.
	/// </summary>
	public interface IDriverAPIs
	{
		/// <summary>A setting; null when the key is not set. Values are kept as strings.</summary>
		object this[string strKey] { get; set; }

		uint StringToDeviceItem(ushort usModel, string strText, ref byte[] DeviceItem, bool bBit);
		uint DeviceItemToString(ushort usModel, byte[] DeviceItem, ref string strText, bool bBit);
		uint GetDefaultAddress(ushort usModel, byte bType, ref byte[] DeviceItem);
		bool IsSystemDeviceItem(byte[] DeviceItem);
		uint GetExtFileData(ushort usModel, ref ulong ulSize, ref byte[] Data);
		uint SetExtFileData(ushort usModel, ref ulong ulSize, byte[] Data);
	}

	/// <summary>
	/// Result codes of the driver API.
	/// </summary>
	public class ERRDrv
	{
		public const uint SUCCESS = 0;
		public const uint ERROR   = 1;
	}

	/// <summary>
	/// Kinds of device address asked for by GetDefaultAddress.
	/// </summary>
	public class DEVDrv
	{
		public const byte BOOL   = 1;
		public const byte WORD   = 2;
		public const byte SYSTEM = 3;
	}
}
