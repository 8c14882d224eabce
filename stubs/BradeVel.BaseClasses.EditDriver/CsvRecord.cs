// Stand-in for the host editor's SDK (not the real one): one line of a CSV file split into its
// fields. A field in double quotes may hold commas and doubled quotes ("" for one "); the quotes
// are taken off.
using System;
using System.Collections.Generic;
using System.Text;

namespace EditDriver
{
	public class CsvRecord
	{
		private List<string> m_Fields = new List<string>();

		public CsvRecord(string strLine)
		{
			StringBuilder sb = new StringBuilder();
			bool bQuoted = false;
			for (int i = 0; i < strLine.Length; i++)
			{
				char c = strLine[i];
				if (bQuoted)
				{
					if (c != '"')
					{
						sb.Append(c);
					}
					else if (i + 1 < strLine.Length && strLine[i + 1] == '"')
					{
						sb.Append('"');
						i++;
					}
					else
					{
						bQuoted = false;
					}
				}
				else if (c == '"')
				{
					bQuoted = true;
				}
				else if (c == ',')
				{
					m_Fields.Add(sb.ToString());
					sb.Length = 0;
				}
				else
				{
					sb.Append(c);
				}
			}
			m_Fields.Add(sb.ToString());
		}

		/// <summary>The number of fields.</summary>
		public int GetCols()
		{
			return m_Fields.Count;
		}

		/// <summary>The field of a column (from 0).</summary>
		public string this[int iCol]
		{
			get { return m_Fields[iCol]; }
		}
	}
}
