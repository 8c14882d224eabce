// Stand-in for the host editor's SDK (not the real one): the base of every settings page.
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// A settings page: exchanges its controls with the driver API's settings.
	/// </summary>
	public class DriverControl : UserControl, IDriverControl
	{
		protected IDriverAPIs	m_api;
		protected Hashtable		m_TitleTbl	= new Hashtable();
		protected Hashtable		m_FooterTbl	= new Hashtable();
		protected Hashtable		m_Event		= new Hashtable();
		protected bool			m_IsSummary;
		private string			m_strGroup;
		private StringBuilder	m_Summary;

		/// <summary>
		/// Raised when the page has finished on its own; the host then closes its window.
		/// </summary>
		public event EventHandler Closed;

		public IDriverAPIs DriverAPIs
		{
			get { return m_api; }
			set { m_api = value; }
		}

		public virtual string Group
		{
			get { return m_strGroup; }
			set { m_strGroup = value; }
		}

		public DriverProperty DriverProperty
		{
			get
			{
				DriverAPI api = m_api as DriverAPI;
				return api == null ? null : api.Property;
			}
		}

		public virtual uint DoDataExchange(bool bSave)
		{
			return 0;
		}

		/// <summary>
		/// Loads the page from the settings (false) or saves it (true); 0 = accepted.
		/// </summary>
		public virtual uint UpdateData(bool bSave)
		{
			return DoDataExchange(bSave);
		}

		/// <summary>
		/// Loads the page in summary mode and gives the lines that the exchange reported.
		/// </summary>
		public object GetSummary()
		{
			m_IsSummary = true;
			m_Summary = new StringBuilder();
			try
			{
				UpdateData(false);
			}
			finally
			{
				m_IsSummary = false;
			}
			return m_Summary.ToString();
		}

		/// <summary>
		/// Adds a summary line; a key found in m_TitleTbl is shown as its title, with its unit.
		/// </summary>
		public virtual void AddSummary(string strTitle, string strValue)
		{
			if (m_Summary == null)
			{
				return;
			}
			string strFooter = m_FooterTbl[strTitle] as string;
			if (m_TitleTbl[strTitle] != null)
			{
				strTitle = m_TitleTbl[strTitle].ToString();
			}
			m_Summary.AppendFormat("{0} : {1}{2}", strTitle, strValue, strFooter == null ? "" : " " + strFooter);
			m_Summary.AppendLine();
		}

		/// <summary>
		/// Puts the driver's default settings on the page (a load, as UpdateData(false) does).
		/// </summary>
		public void SetDefaultValue(bool bUpdate)
		{
			DriverAPI api = m_api as DriverAPI;
			if (api == null || !bUpdate)
			{
				return;
			}
			api.ReadDefaults = true;
			try
			{
				UpdateData(false);
			}
			finally
			{
				api.ReadDefaults = false;
			}
		}

		public void PerformClosed(object sender, EventArgs e)
		{
			if (Closed != null)
			{
				Closed(sender, e);
			}
		}

		#region 範囲エラー
		public string GetRangeFormat()
		{
			return "{0} - {1}";
		}

		public void ShowRangeError(string strRange)
		{
			MessageBox.Show(FindForm(), string.Format("Enter a value in the range {0}.", strRange),
				"Range error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		/// <summary>
		/// Leaving a spin box: a value outside Minimum..Maximum shows the range error and puts the
		/// stored value back.
		/// </summary>
		public virtual bool EventLeaveSpin(object sender)
		{
			NumericUpDown ud = sender as NumericUpDown;
			if (ud == null || m_Event[sender] == null)
			{
				return true;
			}
			decimal val;
			if (decimal.TryParse(ud.Text, out val) && ud.Minimum <= val && val <= ud.Maximum)
			{
				return true;
			}
			ShowRangeError(string.Format(GetRangeFormat(), ud.Minimum, ud.Maximum));
			DDX_Text(false, ud, m_Event[sender].ToString());
			return false;
		}

		private void Spin_Leave(object sender, EventArgs e)
		{
			// A checked text goes into Value: Mono's spin box takes a single edit after the load
			// for no edit and would keep the loaded Value.
			decimal val;
			if (EventLeaveSpin(sender) && decimal.TryParse(((NumericUpDown)sender).Text, out val))
			{
				((NumericUpDown)sender).Value = val;
			}
		}
		#endregion

		#region コントロール検索
		public Control ControlGet(string strName)
		{
			Control[] found = Controls.Find(strName, true);
			return found.Length == 0 ? null : found[0];
		}

		public void ControlShow(string strName, bool bShow)
		{
			Control ctrl = ControlGet(strName);
			if (ctrl != null)
			{
				ctrl.Visible = bShow;
			}
		}

		public void ControlEnable(string strName, bool bEnable)
		{
			Control ctrl = ControlGet(strName);
			if (ctrl != null)
			{
				ctrl.Enabled = bEnable;
			}
		}
		#endregion

		#region データ交換
		private string GetValue(string strKey)
		{
			object value = m_api == null ? null : m_api[strKey];
			return value == null ? null : value.ToString();
		}

		public void DDX_Text(bool bSave, Control ctrl, string strKey)
		{
			NumericUpDown ud = ctrl as NumericUpDown;
			if (ud != null && !m_Event.ContainsKey(ud))
			{
				m_Event[ud] = strKey;
				// On losing focus (KillFocus): Mono's spin box parses and clamps the typed text right
				// after this, before Leave, so the check must see the text here.
				ud.LostFocus += new EventHandler(Spin_Leave);
			}
			if (bSave)
			{
				m_api[strKey] = ud != null ? ud.Value.ToString() : ctrl.Text;
				return;
			}
			string strValue = GetValue(strKey);
			decimal val;
			if (strValue == null)
			{
			}
			else if (ud != null && decimal.TryParse(strValue, out val))
			{
				// Text first: a page whose ValueChanged compares the text still shown (a typed
				// number) with Value must not take the load for a step.
				ud.Text = Math.Min(ud.Maximum, Math.Max(ud.Minimum, val)).ToString();
				ud.Value = Math.Min(ud.Maximum, Math.Max(ud.Minimum, val));
			}
			else if (ud == null)
			{
				ctrl.Text = strValue;
			}
			if (m_IsSummary)
			{
				AddSummary(strKey, ctrl.Text);
			}
		}

		public void DDX_Text(bool bSave, string strName, string strKey)
		{
			DDX_Text(bSave, ControlGet(strName), strKey);
		}

		public void DDX_Check(bool bSave, CheckBox ctrl, string strKey)
		{
			if (bSave)
			{
				m_api[strKey] = ctrl.Checked ? "1" : "0";
				return;
			}
			string strValue = GetValue(strKey);
			if (strValue != null)
			{
				ctrl.Checked = strValue != "0" && strValue != "";
			}
			if (m_IsSummary)
			{
				AddSummary(ctrl.Text, ctrl.Checked ? "Yes" : "No");
			}
		}

		public void DDX_Check(bool bSave, string strName, string strKey)
		{
			DDX_Check(bSave, (CheckBox)ControlGet(strName), strKey);
		}

		public void DDX_Radio(bool bSave, RadioButton ctrl, string strKey, string strValue)
		{
			if (bSave)
			{
				if (ctrl.Checked)
				{
					m_api[strKey] = strValue;
				}
				return;
			}
			string strStored = GetValue(strKey);
			if (strStored != null)
			{
				ctrl.Checked = strStored == strValue;
			}
			if (m_IsSummary && ctrl.Checked)
			{
				AddSummary(strKey, ctrl.Text);
			}
		}

		public void DDX_Radio(bool bSave, string strName, string strKey, string strValue)
		{
			DDX_Radio(bSave, (RadioButton)ControlGet(strName), strKey, strValue);
		}

		/// <summary>
		/// The combo's SelectedIndex i stands for the setting values[i].
		/// </summary>
		public void DDX_Combo(bool bSave, ComboBox ctrl, string strKey, string[] values)
		{
			if (bSave)
			{
				if (0 <= ctrl.SelectedIndex && ctrl.SelectedIndex < values.Length)
				{
					m_api[strKey] = values[ctrl.SelectedIndex];
				}
				return;
			}
			int index = Array.IndexOf(values, GetValue(strKey));
			if (0 <= index && index < ctrl.Items.Count)
			{
				ctrl.SelectedIndex = index;
			}
			if (m_IsSummary)
			{
				AddSummary(strKey, ctrl.Text);
			}
		}

		public void DDX_Combo(bool bSave, string strName, string strKey, string[] values)
		{
			DDX_Combo(bSave, (ComboBox)ControlGet(strName), strKey, values);
		}
		#endregion
	}
}
