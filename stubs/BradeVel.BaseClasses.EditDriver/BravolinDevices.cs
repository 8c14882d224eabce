// Stand-in for the host editor (not the real one): the BRAVOLIN direct addresses of the driver
// API, in the forms BRAVOLIN_DeviceControl composes and the variable import reads:
//   %IXw.b %IWw %QXw.b %QWw            inputs/outputs, word w, bit b
//   %IXs.w.b %IWs.w ...                 the same on station s (1..238)
//   %MXa.w.b %MWa.w                     memory area a (1, 3 or 10), word w
//   %MXc.a.w.b %MWc.a.w                 the same on CPU c (1..7)
// X (bit) forms are taken when a bit is asked for, W (word) forms when not. Device item: [0] bit,
// [1] 1 for a bit form, [2..3] device code (%MW1. 128, %MW3. 129, %MW10. 130, %I 131, %Q 132),
// [4..5] word, [7] CPU or station. Anything else goes to the driver's table (DeviceConverter).
using System;
using System.Globalization;

namespace BradeVel.BaseClasses.EditDriver
{
	public class BravolinDevices : DeviceConverter
	{
		private DeviceConverter m_Table;

		public BravolinDevices(DeviceConverter table)
		{
			m_Table = table;
		}

		private static bool ParseDecimal(string strText, uint uMax, out uint uValue)
		{
			uValue = 0;
			if (strText.Length == 0 || strText.Length > 5)
			{
				return false;
			}
			foreach (char c in strText)
			{
				if (c < '0' || c > '9')
				{
					return false;
				}
				uValue = uValue * 10 + (uint)(c - '0');
			}
			return uValue <= uMax;
		}

		private static bool Parse(string strText, bool bBit, byte[] item)
		{
			string s = strText.Trim().ToUpper(CultureInfo.InvariantCulture);
			if (s.Length < 4 || s[0] != '%' || "IQM".IndexOf(s[1]) < 0 || (s[2] == 'X') != bBit || (s[2] != 'X' && s[2] != 'W'))
			{
				return false;
			}
			string[] parts = s.Substring(3).Split('.');
			uint[] num = new uint[parts.Length];
			for (int i = 0; i < parts.Length; i++)
			{
				if (!ParseDecimal(parts[i], 65535, out num[i]))
				{
					return false;
				}
			}
			int n = parts.Length - (bBit ? 1 : 0);
			uint uBit = bBit ? num[parts.Length - 1] : 0;
			uint uCpu = 0;
			ushort usCode;
			if (s[1] == 'M')
			{
				if (n == 3)
				{
					uCpu = num[0];
					if (uCpu < 1 || uCpu > 7)
					{
						return false;
					}
				}
				else if (n != 2)
				{
					return false;
				}
				uint uArea = num[n - 2];
				usCode = (ushort)(uArea == 1 ? 128 : uArea == 3 ? 129 : uArea == 10 ? 130 : 0);
			}
			else
			{
				if (n == 2)
				{
					uCpu = num[0];
					if (uCpu < 1 || uCpu > 238)
					{
						return false;
					}
				}
				else if (n != 1)
				{
					return false;
				}
				usCode = (ushort)(s[1] == 'I' ? 131 : 132);
			}
			if (usCode == 0 || uBit > 15)
			{
				return false;
			}
			item[0] = (byte)uBit;
			item[1] = (byte)(bBit ? 1 : 0);
			BitConverter.GetBytes(usCode).CopyTo(item, 2);
			BitConverter.GetBytes((ushort)num[n - 1]).CopyTo(item, 4);
			item[7] = (byte)uCpu;
			return true;
		}

		public override uint ToItem(ushort usModel, string strText, ref byte[] DeviceItem, bool bBit)
		{
			byte[] item = new byte[8];
			if (strText != null && Parse(strText, bBit, item))
			{
				DeviceItem = item;
				return ERRDrv.SUCCESS;
			}
			return m_Table.ToItem(usModel, strText, ref DeviceItem, bBit);
		}

		public override uint ToText(ushort usModel, byte[] DeviceItem, ref string strText, bool bBit)
		{
			ushort usCode = DeviceItem != null && DeviceItem.Length >= 8 ? BitConverter.ToUInt16(DeviceItem, 2) : (ushort)0;
			if (usCode < 128 || usCode > 132)
			{
				return m_Table.ToText(usModel, DeviceItem, ref strText, bBit);
			}
			string strCpu = DeviceItem[7] != 0 ? DeviceItem[7] + "." : "";
			string strWord = BitConverter.ToUInt16(DeviceItem, 4).ToString();
			string strSize = bBit ? "X" : "W";
			if (usCode >= 131)
			{
				strText = (usCode == 131 ? "%I" : "%Q") + strSize + strCpu + strWord;
			}
			else
			{
				strText = "%M" + strSize + strCpu + (usCode == 128 ? "1" : usCode == 129 ? "3" : "10") + "." + strWord;
			}
			if (bBit)
			{
				strText += "." + (DeviceItem[0] & 0x1f);
			}
			return ERRDrv.SUCCESS;
		}

		public override uint Default(ushort usModel, byte bType, ref byte[] DeviceItem)
		{
			return m_Table.Default(usModel, bType, ref DeviceItem);
		}

		public override bool IsSystem(byte[] DeviceItem)
		{
			return m_Table.IsSystem(DeviceItem);
		}
	}
}
