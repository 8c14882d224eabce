// Stand-in for the host editor's SDK (not the real one): the base LAN port page.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	public class PortLANControl : DriverControl
	{
		public enum enMode
		{
			UDP,
			TCP,
		}

		private enMode m_Mode = enMode.UDP;

		public PortLANControl()
		{
			Size = new Size(400, 200);
			CheckBox chAutoAlloc = new CheckBox();
			chAutoAlloc.Name = "chAutoAlloc";
			chAutoAlloc.Text = "Assign own port automatically";
			chAutoAlloc.Location = new Point(8, 8);
			chAutoAlloc.Size = new Size(300, 20);
			chAutoAlloc.CheckedChanged += new EventHandler(chAutoAlloc_CheckedChanged);
			Controls.Add(chAutoAlloc);

			int y = 34;
			Row(ref y, "lbMyPort", "Own port", "udMyPort", 1024, 65535, null);
			Row(ref y, "lbTimeout", "Timeout", "udTimeout", 1, 127, "sec");
			Row(ref y, "lbRetry", "Retry", "udRetry", 0, 255, null);
			Row(ref y, "lbTxWait", "Send wait", "udTxWait", 0, 255, "msec");

			Button bnDefault = new Button();
			bnDefault.Name = "bnDefault";
			bnDefault.Text = "Default";
			bnDefault.Size = new Size(75, 23);
			bnDefault.Location = new Point(Width - 75, Height - 23);
			bnDefault.Click += new EventHandler(bnDefault_Click);
			Controls.Add(bnDefault);
		}

		/// <summary>
		/// The protocol the driver uses.
		/// </summary>
		public enMode TcpMode
		{
			get { return m_Mode; }
			set { m_Mode = value; }
		}

		public override uint DoDataExchange(bool bSave)
		{
			DDX_Check(bSave, "chAutoAlloc", "[lan],portauto");
			DDX_Text(bSave, "udMyPort", "[lan],myport");
			DDX_Text(bSave, "udTimeout", "[lan],timeout");
			DDX_Text(bSave, "udRetry", "[lan],retry");
			DDX_Text(bSave, "udTxWait", "[lan],txwait");
			return 0;
		}

		private void chAutoAlloc_CheckedChanged(object sender, EventArgs e)
		{
			ControlEnable("udMyPort", !((CheckBox)sender).Checked);
		}

		private void bnDefault_Click(object sender, EventArgs e)
		{
			SetDefaultValue(true);
		}

		private void Row(ref int y, string strLabel, string strText, string strSpin, int min, int max, string strUnit)
		{
			Label lb = new Label();
			lb.Name = strLabel;
			lb.Text = strText;
			lb.Location = new Point(8, y + 3);
			lb.Size = new Size(110, 20);
			Controls.Add(lb);
			NumericUpDown ud = new NumericUpDown();
			ud.Name = strSpin;
			ud.Minimum = min;
			ud.Maximum = max;
			ud.Location = new Point(120, y);
			ud.Size = new Size(70, 20);
			Controls.Add(ud);
			m_TitleTbl["[lan]," + strSpin.Substring(2).ToLower()] = strText;
			if (strUnit != null)
			{
				Label unit = new Label();
				unit.Text = strUnit;
				unit.Location = new Point(196, y + 3);
				unit.Size = new Size(50, 20);
				Controls.Add(unit);
				m_FooterTbl["[lan]," + strSpin.Substring(2).ToLower()] = strUnit;
			}
			y += 26;
		}
	}
}
