// Stand-in for the host editor (not the real one): address conversion of the driver API. The
// entries come from the [devices] section of drivers/<driver>.txt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// The sections of a driver's data file: "[name]" headers, "#" comments.
	/// </summary>
	public class DriverData
	{
		private Dictionary<string, List<string>> m_Sections = new Dictionary<string, List<string>>();

		public static DriverData Load(string strPath)
		{
			DriverData data = new DriverData();
			List<string> lines = null;
			foreach (string strRaw in File.ReadAllLines(strPath))
			{
				string strLine = strRaw.Trim();
				if (strLine.Length == 0 || strLine.StartsWith("#"))
				{
					continue;
				}
				if (strLine.StartsWith("[") && strLine.EndsWith("]") && strLine.IndexOf(',') < 0)
				{
					lines = new List<string>();
					data.m_Sections[strLine.Substring(1, strLine.Length - 2)] = lines;
				}
				else if (lines != null)
				{
					lines.Add(strLine);
				}
			}
			return data;
		}

		public List<string> Lines(string strSection)
		{
			List<string> lines;
			return m_Sections.TryGetValue(strSection, out lines) ? lines : new List<string>();
		}

		/// <summary>"key=value" lines of a section.</summary>
		public IEnumerable<KeyValuePair<string, string>> Section(string strSection)
		{
			foreach (string strLine in Lines(strSection))
			{
				int pos = strLine.IndexOf('=');
				if (pos > 0)
				{
					yield return new KeyValuePair<string, string>(strLine.Substring(0, pos), strLine.Substring(pos + 1));
				}
			}
		}
	}

	/// <summary>
	/// Address conversion of one driver. Device item: [0] bit number (low 5 bits), [1] 1 when a
	/// bit is given, [2..3] device type code (little-endian), [4..7] address.
	/// </summary>
	public class DeviceConverter
	{
		private class Entry
		{
			public string	Name;
			public ushort	Code;
			public int		Radix;
			public uint		Max;
			public int		Width;
			public bool		IsBit;
		}

		private List<Entry> m_Entries = new List<Entry>();
		private Dictionary<byte, string> m_Default = new Dictionary<byte, string>();
		private List<ushort> m_System = new List<ushort>();
		// Between a word address and its bit; empty: the bit is the last hex digit ("[notation]" bitseparator=).
		private string m_strBitSeparator = ".";

		public static DeviceConverter Create(string strDriver, DriverData data, DriverAPI api)
		{
			// BRAVOLIN's addresses and variables need a converter of their own (BravolinDevices.cs)
			DeviceConverter conv = strDriver == "BRAVOLIN" ? new BravolinDevices(data, api) : new DeviceConverter();
			// name, code, radix, highest number (in the radix), digits shown (0: as entered), bit|word
			foreach (string strLine in data.Lines("devices"))
			{
				string[] cols = strLine.Split('\t');
				Entry e = new Entry();
				e.Name	= cols[0] == "-" ? "" : cols[0];
				e.Code	= ushort.Parse(cols[1]);
				e.Radix	= int.Parse(cols[2]);
				e.Max	= Convert.ToUInt32(cols[3], e.Radix);
				e.Width	= int.Parse(cols[4]);
				e.IsBit	= cols[5] == "bit";
				conv.m_Entries.Add(e);
			}
			foreach (KeyValuePair<string, string> pair in data.Section("default"))
			{
				byte bType = pair.Key == "bool" ? DEVDrv.BOOL : pair.Key == "word" ? DEVDrv.WORD : DEVDrv.SYSTEM;
				conv.m_Default[bType] = pair.Value;
			}
			foreach (string strLine in data.Lines("system"))
			{
				conv.m_System.Add(ushort.Parse(strLine));
			}
			foreach (KeyValuePair<string, string> pair in data.Section("notation"))
			{
				if (pair.Key == "bitseparator")
				{
					conv.m_strBitSeparator = pair.Value;
				}
			}
			return conv;
		}

		private static bool ParseNumber(string strText, int iRadix, out uint uValue)
		{
			uValue = 0;
			if (strText.Length == 0 || strText.Length > 8)
			{
				return false;
			}
			foreach (char c in strText)
			{
				int digit = Uri.IsHexDigit(c) ? Convert.ToInt32(c.ToString(), 16) : 99;
				if (digit >= iRadix)
				{
					return false;
				}
				uValue = uValue * (uint)iRadix + (uint)digit;
			}
			return true;
		}

		public virtual uint ToItem(ushort usModel, string strText, ref byte[] DeviceItem, bool bBit)
		{
			if (strText == null)
			{
				return ERRDrv.ERROR;
			}
			string strUpper = strText.Trim().ToUpper(CultureInfo.InvariantCulture);
			Entry found = null;
			foreach (Entry e in m_Entries)
			{
				if (strUpper.StartsWith(e.Name) && (found == null || e.Name.Length > found.Name.Length))
				{
					found = e;
				}
			}
			if (found == null)
			{
				return ERRDrv.ERROR;
			}
			string strNumber = strUpper.Substring(found.Name.Length);
			uint uBit = 0;
			int iSep = m_strBitSeparator.Length;
			int iSplit = iSep > 0 ? strNumber.IndexOf(m_strBitSeparator) : bBit && !found.IsBit ? strNumber.Length - 1 : -1;
			bool bHasBit = iSplit >= 0;
			// A word device on the bit page needs its bit; a bit device or the word page takes none.
			if (bHasBit != (bBit && !found.IsBit))
			{
				return ERRDrv.ERROR;
			}
			if (bHasBit)
			{
				if (!ParseNumber(strNumber.Substring(iSplit + iSep), 16, out uBit) || uBit > 15)
				{
					return ERRDrv.ERROR;
				}
				strNumber = strNumber.Substring(0, iSplit);
			}
			uint uAddress;
			if (!ParseNumber(strNumber, found.Radix, out uAddress) || uAddress > found.Max)
			{
				return ERRDrv.ERROR;
			}
			DeviceItem = new byte[8];
			DeviceItem[0] = (byte)uBit;
			DeviceItem[1] = (byte)(bHasBit ? 1 : 0);
			BitConverter.GetBytes(found.Code).CopyTo(DeviceItem, 2);
			BitConverter.GetBytes(uAddress).CopyTo(DeviceItem, 4);
			return ERRDrv.SUCCESS;
		}

		public virtual uint ToText(ushort usModel, byte[] DeviceItem, ref string strText, bool bBit)
		{
			if (DeviceItem == null || DeviceItem.Length < 8)
			{
				return ERRDrv.ERROR;
			}
			ushort usCode = BitConverter.ToUInt16(DeviceItem, 2);
			Entry found = m_Entries.Find(delegate(Entry e) { return e.Code == usCode; });
			if (found == null)
			{
				return ERRDrv.ERROR;
			}
			uint uAddress = BitConverter.ToUInt32(DeviceItem, 4);
			string strNumber = found.Radix == 16 ? uAddress.ToString("X") : uAddress.ToString();
			strText = found.Name + strNumber.PadLeft(found.Width, '0');
			if (DeviceItem[1] != 0)
			{
				strText += m_strBitSeparator + (DeviceItem[0] & 0x1f).ToString("X");
			}
			return ERRDrv.SUCCESS;
		}

		public virtual uint Default(ushort usModel, byte bType, ref byte[] DeviceItem)
		{
			string strText;
			if (!m_Default.TryGetValue(bType, out strText))
			{
				return ERRDrv.ERROR;
			}
			return ToItem(usModel, strText, ref DeviceItem, bType == DEVDrv.BOOL);
		}

		public virtual bool IsSystem(byte[] DeviceItem)
		{
			return DeviceItem != null && DeviceItem.Length >= 4 && m_System.Contains(BitConverter.ToUInt16(DeviceItem, 2));
		}
	}
}
