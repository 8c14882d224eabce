// Stand-in for the host editor (not the real one): the BRAVOLIN address conversion of the driver
// API, picked by DeviceConverter.Create for "BRAVOLIN".
//   Direct addresses as the device page composes them: "%MW3.100", "%MW2.3.100" (CPU 2),
//   "%IW1.100" (station 1), "%MX1.12.05", "%MX2.1.12.05", "%IX1.12.05". The areas, their codes
//   (the page's m_Tbl keys) and highest numbers come from the [devices] section of
//   drivers/BRAVOLIN.txt; X forms are bit addresses (bBit set), W forms word addresses. Device
//   item: [0] bit, [1] 1 with a bit, [2..3] code, [4..6] word number, [7] CPU/station number.
//   Variables: "<worksheet>.<variable path>[.bit]" resolved against the VAR data of the model (the
//   EXT data the driver API keeps, see PROJECT.md). Device item: [2..3] the entry's device code
//   (bit 15 set), [4..7] the word of the chosen element, [0] its bit (bits 16..31 of a two-word
//   variable are bits 0..15 of the next word), [1] 1 when the name gave a bit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BradeVel.BaseClasses.EditDriver
{
	public class BravolinDevices : DeviceConverter
	{
		private const ushort VARIABLE = 0x8000;
		private const ushort BOOL = 0;
		private static readonly ushort[] s_StandardSizes = { 0, 1, 2, 1, 2, 2, 2, 1, 2, 64, 2, 2, 2 };
		private static readonly Regex s_Direct = new Regex(@"^%([MIQ])([XW])([0-9]{1,8}(\.[0-9]{1,8}){0,3})$");

		private class Area
		{
			public string	Name;
			public ushort	Code;
			public uint		Max;
			public bool		IsBit;
		}

		private class VarType
		{
			public short		Sub;		// structure: member count; array: first index
			public ushort		ArraySize;
			public ushort		ArrayType;
			public ushort		Size;		// words
			public VarMember[]	Members;
		}

		private class VarMember
		{
			public ushort	Type;
			public ushort	Word;
			public ushort	Bit;
			public string	Name;
		}

		private class VarEntry
		{
			public ushort	Code;
			public ushort	Type;
			public uint		Address;
			public ushort	Sheet;
			public byte		DeviceType;
			public byte		Bit;
			public string	Name;
		}

		private class VarData
		{
			public string[]			Sheets;
			public VarType[]		Types;
			public List<VarEntry>	Entries = new List<VarEntry>();
		}

		/// <summary>A leaf element of a variable: its path, type and first bit.</summary>
		private class Leaf
		{
			public VarEntry	Entry;
			public string	Path;
			public ushort	Type;
			public long		BitPos;
			public int		Bit = -1;
		}

		private List<Area> m_Areas = new List<Area>();
		private DriverAPI m_Api;

		public BravolinDevices(DriverData data, DriverAPI api)
		{
			m_Api = api;
			// name, code, radix, highest number, digits shown, bit|word
			foreach (string strLine in data.Lines("devices"))
			{
				string[] cols = strLine.Split('\t');
				Area a = new Area();
				a.Name	= cols[0];
				a.Code	= ushort.Parse(cols[1]);
				a.Max	= Convert.ToUInt32(cols[3], int.Parse(cols[2]));
				a.IsBit	= cols[5] == "bit";
				m_Areas.Add(a);
			}
		}

		public override uint ToItem(ushort usModel, string strText, ref byte[] DeviceItem, bool bBit)
		{
			if (strText == null)
			{
				return ERRDrv.ERROR;
			}
			string strTrim = strText.Trim();
			if (strTrim.StartsWith("%"))
			{
				return DirectToItem(strTrim.ToUpper(CultureInfo.InvariantCulture), ref DeviceItem, bBit);
			}
			Leaf leaf = FindByName(Load(usModel), strTrim, bBit);
			if (leaf == null)
			{
				return ERRDrv.ERROR;
			}
			long lPos = leaf.BitPos + Math.Max(leaf.Bit, 0);
			DeviceItem = new byte[8];
			DeviceItem[0] = (byte)(lPos % 16);
			DeviceItem[1] = (byte)(leaf.Bit >= 0 ? 1 : 0);
			BitConverter.GetBytes(leaf.Entry.Code).CopyTo(DeviceItem, 2);
			BitConverter.GetBytes((uint)(lPos / 16)).CopyTo(DeviceItem, 4);
			return ERRDrv.SUCCESS;
		}

		public override uint ToText(ushort usModel, byte[] DeviceItem, ref string strText, bool bBit)
		{
			if (DeviceItem == null || DeviceItem.Length < 8)
			{
				return ERRDrv.ERROR;
			}
			ushort usCode = BitConverter.ToUInt16(DeviceItem, 2);
			bool bWithBit = bBit && DeviceItem[1] != 0;
			if ((usCode & VARIABLE) == 0)
			{
				Area a = m_Areas.Find(delegate(Area x) { return x.Code == usCode && x.IsBit == bWithBit; });
				if (a == null)
				{
					return ERRDrv.ERROR;
				}
				uint uWord = BitConverter.ToUInt32(DeviceItem, 4) & 0xFFFFFF;
				string strHead = a.Name;
				if (DeviceItem[7] != 0)
				{
					// the CPU number goes before the memory area ("%MW2.3."), the station number after the letters ("%IW1.")
					strHead = a.Name.Length > 3 ? a.Name.Substring(0, 3) + DeviceItem[7] + "." + a.Name.Substring(3) : a.Name + DeviceItem[7] + ".";
				}
				strText = strHead + uWord + (bWithBit ? "." + (DeviceItem[0] & 0x1F).ToString("D2") : "");
				return ERRDrv.SUCCESS;
			}
			VarData v = Load(usModel);
			Leaf leaf = FindByItem(v, usCode, BitConverter.ToUInt32(DeviceItem, 4) * 16L + (DeviceItem[0] & 0x1F));
			if (leaf == null)
			{
				return ERRDrv.ERROR;
			}
			strText = v.Sheets[leaf.Entry.Sheet] + "." + leaf.Path + (bWithBit && leaf.Type != BOOL ? "." + leaf.Bit : "");
			return ERRDrv.SUCCESS;
		}

		/// <summary>
		/// Direct addresses in the driver's system areas are system items; a variable is one when
		/// its own device type is.
		/// </summary>
		public override bool IsSystem(byte[] DeviceItem)
		{
			if (DeviceItem == null || DeviceItem.Length < 8 || (BitConverter.ToUInt16(DeviceItem, 2) & VARIABLE) == 0)
			{
				return base.IsSystem(DeviceItem);
			}
			ushort usModel;
			ushort.TryParse(m_Api["dev,model"] as string, out usModel);
			VarData v = Load(usModel);
			VarEntry e = v == null ? null : v.Entries.Find(delegate(VarEntry x) { return x.Code == BitConverter.ToUInt16(DeviceItem, 2); });
			return e != null && base.IsSystem(new byte[] { 0, 0, e.DeviceType, 0 });
		}

		#region 直接アドレス
		private uint DirectToItem(string strText, ref byte[] DeviceItem, bool bBit)
		{
			Match m = s_Direct.Match(strText);
			if (!m.Success)
			{
				return ERRDrv.ERROR;
			}
			bool bMemory = m.Groups[1].Value == "M";
			bool bX = m.Groups[2].Value == "X";
			// bit addresses on the bit page only, word addresses on the others
			if (bX != bBit)
			{
				return ERRDrv.ERROR;
			}
			List<uint> numbers = new List<uint>();
			foreach (string strNumber in m.Groups[3].Value.Split('.'))
			{
				numbers.Add(uint.Parse(strNumber));
			}
			// memory area (M only), word, bit (X only); one more number in front is the CPU or station
			int iFixed = (bMemory ? 2 : 1) + (bX ? 1 : 0);
			uint uCpu = 0;
			if (numbers.Count == iFixed + 1)
			{
				uCpu = numbers[0];
				numbers.RemoveAt(0);
			}
			else if (numbers.Count != iFixed)
			{
				return ERRDrv.ERROR;
			}
			string strName = strText.Substring(0, 3);
			if (bMemory)
			{
				strName += numbers[0] + ".";
				numbers.RemoveAt(0);
			}
			Area a = m_Areas.Find(delegate(Area x) { return x.Name == strName && x.IsBit == bX; });
			if (a == null || numbers[0] > a.Max || (bX && numbers[1] > 15) || uCpu > (bMemory ? 7u : 238u))
			{
				return ERRDrv.ERROR;
			}
			DeviceItem = new byte[8];
			DeviceItem[0] = (byte)(bX ? numbers[1] : 0);
			DeviceItem[1] = (byte)(bX ? 1 : 0);
			BitConverter.GetBytes(a.Code).CopyTo(DeviceItem, 2);
			BitConverter.GetBytes(numbers[0]).CopyTo(DeviceItem, 4);
			DeviceItem[7] = (byte)uCpu;
			return ERRDrv.SUCCESS;
		}
		#endregion

		#region 変数
		/// <summary>
		/// The leaf that "<worksheet>.<path>" names; with bBit a word leaf may be followed by its
		/// bit (0..15, or 0..31 for two words).
		/// </summary>
		private Leaf FindByName(VarData v, string strText, bool bBit)
		{
			if (v == null)
			{
				return null;
			}
			foreach (VarEntry e in v.Entries)
			{
				string strSheet = e.Sheet < v.Sheets.Length ? v.Sheets[e.Sheet] + "." : null;
				if (strSheet == null || !strText.StartsWith(strSheet + e.Name, StringComparison.OrdinalIgnoreCase))
				{
					continue;
				}
				string strPath = strText.Substring(strSheet.Length);
				Leaf found = Walk(v, e, e.Type, e.Name, e.Address * 16L + e.Bit, delegate(Leaf leaf)
				{
					if (string.Compare(leaf.Path, strPath, true) == 0)
					{
						return true;
					}
					int iBit;
					ushort usSize = v.Types[leaf.Type].Size;
					if (bBit && leaf.Type != BOOL && (usSize == 1 || usSize == 2)
						&& strPath.StartsWith(leaf.Path + ".", StringComparison.OrdinalIgnoreCase)
						&& int.TryParse(strPath.Substring(leaf.Path.Length + 1), NumberStyles.None, CultureInfo.InvariantCulture, out iBit)
						&& iBit < usSize * 16)
					{
						leaf.Bit = iBit;
						return true;
					}
					return false;
				});
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>The leaf of the variable with that device code that holds the bit position.</summary>
		private Leaf FindByItem(VarData v, ushort usCode, long lPos)
		{
			VarEntry e = v == null ? null : v.Entries.Find(delegate(VarEntry x) { return x.Code == usCode; });
			if (e == null || e.Sheet >= v.Sheets.Length)
			{
				return null;
			}
			return Walk(v, e, e.Type, e.Name, e.Address * 16L + e.Bit, delegate(Leaf leaf)
			{
				if (leaf.Type == BOOL)
				{
					return leaf.BitPos == lPos;
				}
				leaf.Bit = (int)(lPos - leaf.BitPos);
				return leaf.Bit >= 0 && leaf.Bit < Math.Max(v.Types[leaf.Type].Size * 16, 16);
			});
		}

		/// <summary>
		/// Visits the leaves of a type as the device page lists them: structure members by name,
		/// array elements as "[nn]" (zero-padded, from the array's first index).
		/// </summary>
		private Leaf Walk(VarData v, VarEntry e, ushort usType, string strPath, long lBitPos, Predicate<Leaf> match)
		{
			if (usType >= v.Types.Length)
			{
				return null;
			}
			VarType t = v.Types[usType];
			if (t.ArraySize > 0)
			{
				string strFormat = "D" + (t.ArraySize - 1).ToString().Length;
				long lStep = BitSize(v, t.ArrayType);
				for (int i = 0; i < t.ArraySize; i++)
				{
					Leaf found = Walk(v, e, t.ArrayType, strPath + ".[" + (i + t.Sub).ToString(strFormat) + "]", lBitPos + i * lStep, match);
					if (found != null)
					{
						return found;
					}
				}
				return null;
			}
			if (t.Sub > 0 && t.Members != null)
			{
				foreach (VarMember m in t.Members)
				{
					Leaf found = Walk(v, e, m.Type, strPath + "." + m.Name, lBitPos + m.Word * 16L + m.Bit, match);
					if (found != null)
					{
						return found;
					}
				}
				return null;
			}
			Leaf leaf = new Leaf();
			leaf.Entry = e;
			leaf.Path = strPath;
			leaf.Type = usType;
			leaf.BitPos = lBitPos;
			return match(leaf) ? leaf : null;
		}

		/// <summary>BOOL and arrays of BOOL are packed bit by bit, everything else takes whole words.</summary>
		private long BitSize(VarData v, ushort usType)
		{
			VarType t = v.Types[usType];
			if (usType == BOOL)
			{
				return 1;
			}
			if (t.ArraySize > 0 && BitSize(v, t.ArrayType) < 16)
			{
				return t.ArraySize * BitSize(v, t.ArrayType);
			}
			return t.Size * 16L;
		}

		/// <summary>The VAR data of the model's EXT data (null when it has none).</summary>
		private VarData Load(ushort usModel)
		{
			ulong ulSize = 0;
			byte[] d = null;
			if (m_Api.GetExtFileData(usModel, ref ulSize, ref d) != ERRDrv.SUCCESS || d == null || d.Length < 80)
			{
				return null;
			}
			try
			{
				VarData v = new VarData();
				int iSheets = BitConverter.ToUInt16(d, 72), iTypes = BitConverter.ToUInt16(d, 74);
				int iMembers = BitConverter.ToUInt16(d, 76), iEntries = BitConverter.ToUInt16(d, 78);
				int p = 80;
				v.Sheets = new string[iSheets];
				for (int i = 0; i < iSheets; i++, p += 144)
				{
					string strConfig = Text(d, p + 96, 24);
					v.Sheets[i] = (strConfig != "" ? strConfig + "." : "") + Text(d, p + 48, 24) + "." + Text(d, p, 24);
				}
				v.Types = new VarType[s_StandardSizes.Length + iTypes];
				for (int i = 0; i < s_StandardSizes.Length; i++)
				{
					v.Types[i] = new VarType();
					v.Types[i].Size = s_StandardSizes[i];
				}
				int iMember = p + iTypes * 70;
				for (int i = 0; i < iTypes; i++, p += 70)
				{
					VarType t = new VarType();
					t.Sub = BitConverter.ToInt16(d, p);
					t.ArraySize = BitConverter.ToUInt16(d, p + 64);
					t.ArrayType = BitConverter.ToUInt16(d, p + 66);
					t.Size = BitConverter.ToUInt16(d, p + 68);
					// the members of the structures follow the types, structure by structure
					if (t.ArraySize == 0 && t.Sub > 0)
					{
						t.Members = new VarMember[t.Sub];
						for (int j = 0; j < t.Sub; j++, iMember += 66)
						{
							t.Members[j] = new VarMember();
							t.Members[j].Type = BitConverter.ToUInt16(d, iMember);
							t.Members[j].Word = BitConverter.ToUInt16(d, iMember + 2);
							t.Members[j].Bit = BitConverter.ToUInt16(d, iMember + 4);
							t.Members[j].Name = Text(d, iMember + 6, 30);
						}
					}
					v.Types[s_StandardSizes.Length + i] = t;
				}
				p += iMembers * 66;
				int iText = p + iEntries * 24;
				for (int i = 0; i < iEntries; i++, p += 24)
				{
					VarEntry e = new VarEntry();
					e.Code = BitConverter.ToUInt16(d, p);
					e.Type = BitConverter.ToUInt16(d, p + 2);
					e.Address = BitConverter.ToUInt32(d, p + 4);
					e.Name = Text(d, iText + (int)BitConverter.ToUInt32(d, p + 8), BitConverter.ToUInt16(d, p + 12));
					e.Sheet = BitConverter.ToUInt16(d, p + 14);
					e.DeviceType = d[p + 22];
					e.Bit = d[p + 23];
					v.Entries.Add(e);
				}
				return v;
			}
			catch (Exception)
			{
				// data cut short
				return null;
			}
		}

		/// <summary>UTF-16LE text of at most iChars characters, up to the first NUL.</summary>
		private static string Text(byte[] d, int iOffset, int iChars)
		{
			string str = Encoding.Unicode.GetString(d, iOffset, iChars * 2);
			int iEnd = str.IndexOf('\0');
			return iEnd < 0 ? str : str.Substring(0, iEnd);
		}
		#endregion
	}
}
