// Stand-in for the host editor's SDK (not the real one): a four-octet IP address entry.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	public class IPControl : UserControl
	{
		private TextBox[] m_Octets = new TextBox[4];

		public IPControl()
		{
			Size = new Size(150, 20);
			for (int i = 0; i < 4; i++)
			{
				TextBox tb = new TextBox();
				tb.Name = "tbOctet" + i;
				tb.MaxLength = 3;
				tb.TextAlign = HorizontalAlignment.Center;
				tb.Location = new Point(i * 37, 0);
				tb.Size = new Size(30, 20);
				tb.KeyPress += new KeyPressEventHandler(Octet_KeyPress);
				m_Octets[i] = tb;
				Controls.Add(tb);
				if (i < 3)
				{
					Label dot = new Label();
					dot.Text = ".";
					dot.Location = new Point(i * 37 + 30, 2);
					dot.Size = new Size(7, 18);
					Controls.Add(dot);
				}
			}
		}

		/// <summary>
		/// The address as "a.b.c.d"; an octet over 255 is kept at 255.
		/// </summary>
		public override string Text
		{
			get
			{
				string[] parts = new string[4];
				for (int i = 0; i < 4; i++)
				{
					int val;
					int.TryParse(m_Octets[i].Text, out val);
					parts[i] = Math.Min(255, val).ToString();
				}
				return string.Join(".", parts);
			}
			set
			{
				string[] parts = (value ?? "").Split('.');
				for (int i = 0; i < 4; i++)
				{
					m_Octets[i].Text = i < parts.Length ? parts[i].Trim() : "0";
				}
			}
		}

		private void Octet_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '.')
			{
				SelectNextControl((Control)sender, true, true, false, false);
			}
			e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
		}
	}
}
