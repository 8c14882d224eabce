// Stand-in for the host editor's SDK (not the real one): the base serial port page with the
// standard [sio] settings and an optional VCC section.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	public class PortSIOControl : DriverControl
	{
		private VccControl m_Vcc;

		public PortSIOControl()
		{
			Size = new Size(400, 330);
			int y = 8;
			Row(ref y, "lbSpeed", "Speed", Combo("cbSpeed", "9600", "19200", "38400", "57600", "115200"), null);
			Row(ref y, "lbSioType", "Signal level", Panel("panel1", Radio("rdRS232c", "RS-232C"), Radio("rdRS422_2", "RS-422 2W"), Radio("rdRS422_4", "RS-422 4W")), null);
			Row(ref y, "lbLength", "Data length", Panel("panel2", Radio("rdLength7", "7"), Radio("rdLength8", "8")), null);
			Row(ref y, "lbParity", "Parity", Panel("panel3", Radio("rdParityNone", "None"), Radio("rdParityEven", "Even"), Radio("rdParityOdd", "Odd")), null);
			Row(ref y, "lbStop", "Stop bit", Panel("panel4", Radio("rdStop1", "1"), Radio("rdStop2", "2")), null);
			Row(ref y, "lbFlow", "Flow control", Panel("panel5", Radio("rdFlowNone", "None"), Radio("rdFlowEr", "ER"), Radio("rdFlowXONXOFF", "XON/XOFF")), null);
			Row(ref y, "lbTimeout", "Timeout", Spin("udTimeout", 0, 255), "lbTimeout1");
			Row(ref y, "lbRetry", "Retry", Spin("udRetry", 0, 255), null);
			Row(ref y, "lbTxWait", "Send wait", Spin("udTxWait", 0, 255), "lbTxWait1");
			Row(ref y, "lbStation", "Station No.", Spin("udStation", 0, 31), null);

			Button bnDefault = new Button();
			bnDefault.Name = "bnDefault";
			bnDefault.Text = "Default";
			bnDefault.Size = new Size(75, 23);
			bnDefault.Location = new Point(Width - 75, Height - 23);
			bnDefault.Click += new EventHandler(bnDefault_Click);
			Controls.Add(bnDefault);

			m_Vcc = NewVccControl();
			if (m_Vcc != null)
			{
				m_Vcc.Name = "VccControl";
				m_Vcc.Location = new Point(0, y);
				Controls.Add(m_Vcc);
				Height = m_Vcc.Bottom + 30;
				bnDefault.Location = new Point(Width - 75, Height - 23);
			}

			m_TitleTbl["[sio],speed"] = "Speed";
			m_TitleTbl["[sio],siotype"] = "Signal level";
			m_TitleTbl["[sio],length"] = "Data length";
			m_TitleTbl["[sio],parity"] = "Parity";
			m_TitleTbl["[sio],stop"] = "Stop bit";
			m_TitleTbl["[sio],flow"] = "Flow control";
			m_TitleTbl["[sio],timeout"] = "Timeout";
			m_TitleTbl["[sio],retry"] = "Retry";
			m_TitleTbl["[sio],txwait"] = "Send wait";
			m_FooterTbl["[sio],timeout"] = "sec";
			m_FooterTbl["[sio],txwait"] = "msec";
		}

		/// <summary>
		/// The driver's VCC section; none by default.
		/// </summary>
		public virtual VccControl NewVccControl()
		{
			return null;
		}

		public override uint UpdateData(bool bSave)
		{
			uint result = base.UpdateData(bSave);
			if (result == 0 && m_Vcc != null)
			{
				DDX_Check(bSave, m_Vcc.chVcc, "[sio],vcc");
			}
			return result;
		}

		public override uint DoDataExchange(bool bSave)
		{
			DDX_Combo(bSave, "cbSpeed", "[sio],speed", new string[] { "0096", "0192", "0384", "0576", "1152" });
			DDX_Radio(bSave, "rdRS232c", "[sio],siotype", "1");
			DDX_Radio(bSave, "rdRS422_2", "[sio],siotype", "2");
			DDX_Radio(bSave, "rdRS422_4", "[sio],siotype", "4");
			DDX_Radio(bSave, "rdLength7", "[sio],length", "1");
			DDX_Radio(bSave, "rdLength8", "[sio],length", "2");
			DDX_Radio(bSave, "rdParityNone", "[sio],parity", "1");
			DDX_Radio(bSave, "rdParityEven", "[sio],parity", "2");
			DDX_Radio(bSave, "rdParityOdd", "[sio],parity", "4");
			DDX_Radio(bSave, "rdStop1", "[sio],stop", "1");
			DDX_Radio(bSave, "rdStop2", "[sio],stop", "2");
			DDX_Radio(bSave, "rdFlowNone", "[sio],flow", "1");
			DDX_Radio(bSave, "rdFlowXONXOFF", "[sio],flow", "2");
			DDX_Radio(bSave, "rdFlowEr", "[sio],flow", "4");
			DDX_Text(bSave, "udTimeout", "[sio],timeout");
			DDX_Text(bSave, "udRetry", "[sio],retry");
			DDX_Text(bSave, "udTxWait", "[sio],txwait");
			return 0;
		}

		private void bnDefault_Click(object sender, EventArgs e)
		{
			SetDefaultValue(true);
		}

		#region レイアウト
		private void Row(ref int y, string strLabel, string strText, Control ctrl, string strUnit)
		{
			Label lb = new Label();
			lb.Name = strLabel;
			lb.Text = strText;
			lb.Location = new Point(8, y + 3);
			lb.Size = new Size(110, 20);
			Controls.Add(lb);
			ctrl.Location = new Point(120, y);
			Controls.Add(ctrl);
			if (strUnit != null)
			{
				Label unit = new Label();
				unit.Name = strUnit;
				unit.Text = strUnit == "lbTimeout1" ? "sec" : "msec";
				unit.Location = new Point(ctrl.Right + 6, y + 3);
				unit.Size = new Size(50, 20);
				Controls.Add(unit);
			}
			y += 26;
		}

		private static ComboBox Combo(string strName, params string[] items)
		{
			ComboBox cb = new ComboBox();
			cb.Name = strName;
			cb.DropDownStyle = ComboBoxStyle.DropDownList;
			cb.Items.AddRange(items);
			cb.Size = new Size(100, 21);
			return cb;
		}

		private static NumericUpDown Spin(string strName, int min, int max)
		{
			NumericUpDown ud = new NumericUpDown();
			ud.Name = strName;
			ud.Minimum = min;
			ud.Maximum = max;
			ud.Size = new Size(60, 20);
			return ud;
		}

		private static RadioButton Radio(string strName, string strText)
		{
			RadioButton rd = new RadioButton();
			rd.Name = strName;
			rd.Text = strText;
			return rd;
		}

		private static Panel Panel(string strName, params RadioButton[] radios)
		{
			Panel pn = new Panel();
			pn.Name = strName;
			pn.Size = new Size(270, 22);
			int x = 0;
			foreach (RadioButton rd in radios)
			{
				rd.Location = new Point(x, 0);
				rd.Size = new Size(Math.Max(50, TextRenderer.MeasureText(rd.Text, rd.Font).Width + 26), 22);
				x += rd.Width;
				pn.Controls.Add(rd);
			}
			pn.Width = Math.Max(pn.Width, x);
			return pn;
		}
		#endregion
	}
}
