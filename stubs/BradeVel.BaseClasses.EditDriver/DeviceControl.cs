// Stand-in for the host editor's SDK (not the real one): the base device address page, a type
// list and an address box exchanged as "dev,address" through the driver API.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	public class DeviceControl : DriverControl
	{
		/// <summary>Device type code → the type's text in ComboDeviceType.</summary>
		protected Hashtable m_Tbl = new Hashtable();
		private string m_strSeparator = "";

		public DeviceControl()
		{
			Size = new Size(260, 60);
			Label lbType = new Label();
			lbType.Text = "Device";
			lbType.Location = new Point(8, 4);
			lbType.Size = new Size(80, 16);
			Label lbAddress = new Label();
			lbAddress.Text = "Address";
			lbAddress.Location = new Point(96, 4);
			lbAddress.Size = new Size(150, 16);
			ComboBox ComboDeviceType = new ComboBox();
			ComboDeviceType.Name = "ComboDeviceType";
			ComboDeviceType.DropDownStyle = ComboBoxStyle.DropDownList;
			ComboDeviceType.Location = new Point(8, 22);
			ComboDeviceType.Size = new Size(80, 21);
			TextBox EditAddress = new TextBox();
			EditAddress.Name = "EditAddress";
			EditAddress.Location = new Point(96, 22);
			EditAddress.Size = new Size(150, 20);
			EditAddress.KeyPress += new KeyPressEventHandler(EditAddress_KeyPress);
			Controls.AddRange(new Control[] { lbType, lbAddress, ComboDeviceType, EditAddress });
		}

		public override string Group
		{
			get { return base.Group; }
			set
			{
				base.Group = value;
				ControlInitialize(value, Model(), m_api == null ? null : m_api["dev,address"] as string);
			}
		}

		/// <summary>
		/// Fills the type list and m_Tbl for the page's group.
		/// </summary>
		public virtual void ControlInitialize(string strGroup, ushort usModel, string strAddress)
		{
		}

		/// <summary>
		/// The character that separates a word address from its bit.
		/// </summary>
		public void SetSeparator(string strSeparator)
		{
			m_strSeparator = strSeparator;
		}

		private ushort Model()
		{
			object value = m_api == null ? null : m_api["dev,model"];
			ushort usModel;
			return value != null && ushort.TryParse(value.ToString(), out usModel) ? usModel : (ushort)0;
		}

		public override uint DoDataExchange(bool bSave)
		{
			ComboBox ComboDeviceType = (ComboBox)ControlGet("ComboDeviceType");
			TextBox EditAddress = (TextBox)ControlGet("EditAddress");
			ushort usModel = Model();
			bool bBit = Group == "guibitdevice";
			byte[] item = new byte[8];
			string strText = null;
			if (bSave)
			{
				if (ComboDeviceType.SelectedIndex < 0 || EditAddress.Text.Length == 0
					|| m_api.StringToDeviceItem(usModel, ComboDeviceType.Text + EditAddress.Text, ref item, bBit) != ERRDrv.SUCCESS
					|| (string)m_Tbl[(int)BitConverter.ToUInt16(item, 2)] != ComboDeviceType.Text
					|| m_api.DeviceItemToString(usModel, item, ref strText, bBit) != ERRDrv.SUCCESS)
				{
					EditAddress.SelectAll();
					EditAddress.Focus();
					return ERRDrv.ERROR;
				}
				m_api["dev,address"] = strText;
				return 0;
			}
			strText = m_api["dev,address"] as string;
			if (strText == null || m_api.StringToDeviceItem(usModel, strText, ref item, bBit) != ERRDrv.SUCCESS
				|| m_Tbl[(int)BitConverter.ToUInt16(item, 2)] == null)
			{
				byte bType = Group == "guidsystemdevice" ? DEVDrv.SYSTEM : bBit ? DEVDrv.BOOL : DEVDrv.WORD;
				if (m_api.GetDefaultAddress(usModel, bType, ref item) != ERRDrv.SUCCESS)
				{
					return ERRDrv.ERROR;
				}
			}
			m_api.DeviceItemToString(usModel, item, ref strText, bBit);
			string strType = (string)m_Tbl[(int)BitConverter.ToUInt16(item, 2)];
			ComboDeviceType.SelectedItem = strType;
			EditAddress.Text = strType != null && strText.StartsWith(strType) ? strText.Substring(strType.Length) : strText;
			return 0;
		}

		private void EditAddress_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = !char.IsLetterOrDigit(e.KeyChar) && !char.IsControl(e.KeyChar)
				&& m_strSeparator.IndexOf(e.KeyChar) < 0;
		}
	}
}
