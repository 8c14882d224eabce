// Stand-in for the host editor (not the real one): the driver API that the host makes for a
// driver. It keeps the settings as strings, the driver's defaults from drivers/<driver>.txt, the
// EXT data per model, and converts device addresses with the driver's device table.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BradeVel.BaseClasses.EditDriver
{
	public class DriverAPI : IDriverAPIs
	{
		private const string KEY_EXT = "@ext@";
		private const int EXT_HEADER = 72;

		private static Dictionary<uint, DriverAPI> s_Apis = new Dictionary<uint, DriverAPI>();

		private Dictionary<string, string> m_Settings = new Dictionary<string, string>();
		private Dictionary<string, string> m_Defaults = new Dictionary<string, string>();
		private DeviceConverter m_Devices;

		/// <summary>The DriverProperty that asked for this API.</summary>
		public DriverProperty Property;

		/// <summary>While set, settings are read from the driver's defaults (SetDefaultValue).</summary>
		public bool ReadDefaults;

		/// <summary>
		/// Makes the API of one driver and registers it under its driver ID.
		/// </summary>
		public DriverAPI(uint DriverID, string strDriver)
		{
			string strDir = Path.Combine(Path.GetDirectoryName(new Uri(typeof(DriverAPI).Assembly.CodeBase).LocalPath), "drivers");
			DriverData data = DriverData.Load(Path.Combine(strDir, strDriver + ".txt"));
			foreach (KeyValuePair<string, string> pair in data.Section("settings"))
			{
				m_Defaults[pair.Key] = pair.Value;
				m_Settings[pair.Key] = pair.Value;
			}
			m_Devices = DeviceConverter.Create(strDriver, data, this);
			// BRAVOLIN's direct addresses (%I, %Q, %M forms) before its table.
			if (strDriver == "BRAVOLIN")
			{
				m_Devices = new BravolinDevices(m_Devices);
			}
			// The host's own settings that a driver reads (a settings file may change them).
			m_Settings["@string@appname"] = "HostExample";
			s_Apis[DriverID] = this;
		}

		public static DriverAPI Find(uint DriverID)
		{
			DriverAPI api;
			return s_Apis.TryGetValue(DriverID, out api) ? api : null;
		}

		#region 設定ファイル
		/// <summary>
		/// Reads a settings file of "key=value" lines over the defaults.
		/// </summary>
		public void Load(string strPath)
		{
			foreach (string strLine in File.ReadAllLines(strPath, Encoding.UTF8))
			{
				int pos = strLine.IndexOf('=');
				if (pos > 0)
				{
					m_Settings[strLine.Substring(0, pos)] = strLine.Substring(pos + 1);
				}
			}
		}

		public void Save(string strPath)
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, string> pair in m_Settings)
			{
				sb.AppendFormat("{0}={1}\n", pair.Key, pair.Value);
			}
			File.WriteAllText(strPath, sb.ToString(), Encoding.UTF8);
		}
		#endregion

		public object this[string strKey]
		{
			get
			{
				string strValue;
				if (ReadDefaults && m_Defaults.TryGetValue(strKey, out strValue))
				{
					return strValue;
				}
				return m_Settings.TryGetValue(strKey, out strValue) ? strValue : null;
			}
			set
			{
				if (value == null)
				{
					m_Settings.Remove(strKey);
				}
				else
				{
					m_Settings[strKey] = value.ToString();
				}
			}
		}

		#region デバイス
		public uint StringToDeviceItem(ushort usModel, string strText, ref byte[] DeviceItem, bool bBit)
		{
			return m_Devices.ToItem(usModel, strText, ref DeviceItem, bBit);
		}

		public uint DeviceItemToString(ushort usModel, byte[] DeviceItem, ref string strText, bool bBit)
		{
			return m_Devices.ToText(usModel, DeviceItem, ref strText, bBit);
		}

		public uint GetDefaultAddress(ushort usModel, byte bType, ref byte[] DeviceItem)
		{
			return m_Devices.Default(usModel, bType, ref DeviceItem);
		}

		public bool IsSystemDeviceItem(byte[] DeviceItem)
		{
			return m_Devices.IsSystem(DeviceItem);
		}
		#endregion

		#region EXTデータ
		/// <summary>
		/// The EXT data of a model; an empty slot is a header with its model number.
		/// </summary>
		public uint GetExtFileData(ushort usModel, ref ulong ulSize, ref byte[] Data)
		{
			string strData = this[KEY_EXT + usModel] as string;
			if (strData != null)
			{
				Data = Convert.FromBase64String(strData);
			}
			else
			{
				Data = new byte[EXT_HEADER];
				BitConverter.GetBytes(usModel).CopyTo(Data, 0);
			}
			ulSize = (ulong)Data.Length;
			return ERRDrv.SUCCESS;
		}

		public uint SetExtFileData(ushort usModel, ref ulong ulSize, byte[] Data)
		{
			byte[] buf = new byte[ulSize];
			Array.Copy(Data, buf, (long)ulSize);
			this[KEY_EXT + usModel] = Convert.ToBase64String(buf);
			return ERRDrv.SUCCESS;
		}
		#endregion
	}
}
