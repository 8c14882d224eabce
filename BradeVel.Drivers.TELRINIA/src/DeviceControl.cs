/*
 * Edits one device address in a driver settings GUI. ControlInitialize fills the device-type combo
 * and a table that maps type codes to names. DoDataExchange then goes one of two ways. With bSave
 * true it checks the typed address and saves it. Otherwise it loads the stored address, normalizes
 * it and shows it, and falls back to a default when that fails.
 */
namespace BradeVel.Drivers.TELRINIA
{
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Drawing;
	using BradeVel.BaseClasses.EditDriver;

	public class DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		public DeviceControl()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			// Maps a device-type code to its display name. It stays empty unless ControlInitialize
			// sees a device group, and while it is empty DoDataExchange refuses every exchange.
			m_Tbl = new System.Collections.Hashtable();
		}

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceControl));
		    this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DeviceControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));

		}
		#endregion

		public override void ControlInitialize(string strGroup, ushort usModel, string strAddress)
		{
			ComboBox comboDevType = (ComboBox)ControlGet("ComboDeviceType");

			switch (strGroup)
			{
				case "guidsystemdevice":
				case "guibitdevice":
				case "guiworddevice":
					comboDevType.Items.Add("...");
					m_Tbl[0] = "...";
					break;
			}
			// At most one type is ever added, so the user cannot choose another.
			comboDevType.Enabled = false;
			return;
		}

		public override UInt32 DoDataExchange( bool bSave)
		{
			TextBox editAddr = (TextBox)ControlGet("EditAddress");
			ComboBox comboType = (ComboBox)ControlGet("ComboDeviceType");

			if (m_Tbl.Count == 0)
			{
				// Throughout this method, 0 means success and 0xffffffff means failure.
				return 0xffffffff;
			}

			try
			{	
				ushort usModel = Convert.ToUInt16(this.m_api["dev,model"]);

				if (bSave)
				{
					if (comboType.SelectedIndex == -1 || editAddr.Text.Length <= 0)
					{
						return 0xffffffff;
					}

					string strBuf = editAddr.Text;
                    // Group "guibitdevice" parses the text as a bit device; every other group
                    // parses it as a word device.
                    bool bBit = false;
					if (this.Group == "guibitdevice")
					{
						bBit = true;
					}

					byte [] bDev = { 0 };

                    // Addresses longer than 32 characters are rejected before parsing. On
                    // rejection the text is selected and focused so the user can retype it, and
                    // the method reports failure.
                    if (strBuf.Length <= 32 && 
						m_api.StringToDeviceItem(usModel, strBuf, ref bDev, bBit) == ERRDrv.SUCCESS )
				    {
						this.m_api["dev,address"] = strBuf;
						return 0;
					}
					else
					{
						editAddr.SelectAll();
						editAddr.Focus();
					}
				}
				else
				{
					string	  strBuf = (string)m_api["dev,address"];
					byte [] bAddr  = { 0 };

					bool bBit = false;
                    
					if (this.Group == "guibitdevice")
					{
						bBit = true;
					}

					if (this.m_api.StringToDeviceItem(usModel, strBuf, ref bAddr, bBit) == ERRDrv.SUCCESS)
					{
						// Reformats the parsed address so the box shows the converter's spelling.
						m_api.DeviceItemToString(usModel, bAddr, ref strBuf, bBit);

						ushort	ushDevType = bAddr[2];
						// Bytes 2 and 3 are read as a 16-bit type code, low byte first. For
						// example, 0x01 and 0x00 give 1, which misses the table, because only code
						// 0 is registered.
						ushDevType |= (ushort)(bAddr[3] << 8);
						string	strType    = (string)m_Tbl[(int)ushDevType];

						if (strType != null && strType != "")
						{
							comboType.Text = strType;
							editAddr.Text = strBuf;
							return 0;
						}
					}

					// Invalid data
					byte bType;
					if (this.Group == "guibitdevice")
					{
						bType = DEVDrv.BOOL;
					}
					else
					{
						bType = DEVDrv.WORD;
					}
					// An unparsable or unlisted address is replaced by the model's default for a
					// bit or word device. That default is saved, and the base class finishes the
					// exchange.
					m_api.GetDefaultAddress(usModel, bType, ref bAddr);
					m_api.DeviceItemToString(usModel, bAddr, ref strBuf, bBit);
					this.m_api["dev,address"] = strBuf;
					return base.DoDataExchange(bSave);
				}
			}
			catch
			{
				return 0xffffffff;
			}
			
			return 0xffffffff;
		}
	}
}
