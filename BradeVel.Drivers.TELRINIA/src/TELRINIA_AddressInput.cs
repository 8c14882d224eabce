/*
 * Edits one station address in a modal dialog: Load shows the text passed to the constructor, and
 * OK accepts the entry only if the driver API converts it to a device item and back. An accepted
 * entry is left in strAddress in the form the API returns, with DialogResult OK. A rejected one
 * raises the page's range error and keeps the dialog open.
 */
namespace BradeVel.Drivers.TELRINIA
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using BradeVel.BaseClasses.EditDriver;

	/// <summary>
	/// 局番のアドレス入力ダイアログ（PortSIOControl の "..." ボタンから開く）。
	/// On OK the entry is checked through the driver API as the page checks a typed one: a bad
	/// one gets the page's range error and the dialog stays open, a good one is handed back
	/// normalised in strAddress.
	/// </summary>
	public class TELRINIA_AddressInput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbAddress;
		private System.Windows.Forms.TextBox textAddress;
		private System.Windows.Forms.Label lbRange;
		private System.Windows.Forms.Button btEnter;
		private System.Windows.Forms.Button btCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//	入力されたアドレス（OK 時に設定）
		public string		strAddress;
		//	ページのドライバ API
		private IDriverAPIs	m_api;
		//	ページ（範囲エラーを出す）
		public DriverControl	ParentControl;

		/// <summary>
		/// ParentControl is not set here but is dereferenced whenever an entry is rejected, so the
		/// caller must assign it before OK can report an error.
		/// </summary>
		public TELRINIA_AddressInput(string strAddress, IDriverAPIs api)
		{
			InitializeComponent();

			this.strAddress	= strAddress;
			this.m_api		= api;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TELRINIA_AddressInput));
			this.lbAddress = new System.Windows.Forms.Label();
			this.textAddress = new System.Windows.Forms.TextBox();
			this.lbRange = new System.Windows.Forms.Label();
			this.btEnter = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbAddress
			// 
			this.lbAddress.Location = ((System.Drawing.Point)(resources.GetObject("lbAddress.Location")));
			this.lbAddress.Name = "lbAddress";
			this.lbAddress.Size = ((System.Drawing.Size)(resources.GetObject("lbAddress.Size")));
			this.lbAddress.TabIndex = ((int)(resources.GetObject("lbAddress.TabIndex")));
			this.lbAddress.Text = resources.GetString("lbAddress.Text");
			this.lbAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAddress.TextAlign")));
			// 
			// textAddress
			// 
			this.textAddress.Location = ((System.Drawing.Point)(resources.GetObject("textAddress.Location")));
			this.textAddress.MaxLength = ((int)(resources.GetObject("textAddress.MaxLength")));
			this.textAddress.Name = "textAddress";
			this.textAddress.Size = ((System.Drawing.Size)(resources.GetObject("textAddress.Size")));
			this.textAddress.TabIndex = ((int)(resources.GetObject("textAddress.TabIndex")));
			this.textAddress.Text = resources.GetString("textAddress.Text");
			// 
			// lbRange
			// 
			this.lbRange.Location = ((System.Drawing.Point)(resources.GetObject("lbRange.Location")));
			this.lbRange.Name = "lbRange";
			this.lbRange.Size = ((System.Drawing.Size)(resources.GetObject("lbRange.Size")));
			this.lbRange.TabIndex = ((int)(resources.GetObject("lbRange.TabIndex")));
			this.lbRange.Text = resources.GetString("lbRange.Text");
			this.lbRange.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbRange.TextAlign")));
			// 
			// btEnter
			// 
			this.btEnter.Location = ((System.Drawing.Point)(resources.GetObject("btEnter.Location")));
			this.btEnter.Name = "btEnter";
			this.btEnter.Size = ((System.Drawing.Size)(resources.GetObject("btEnter.Size")));
			this.btEnter.TabIndex = ((int)(resources.GetObject("btEnter.TabIndex")));
			this.btEnter.Text = resources.GetString("btEnter.Text");
			this.btEnter.Click += new System.EventHandler(this.btEnter_Click);
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = ((System.Drawing.Point)(resources.GetObject("btCancel.Location")));
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = ((System.Drawing.Size)(resources.GetObject("btCancel.Size")));
			this.btCancel.TabIndex = ((int)(resources.GetObject("btCancel.TabIndex")));
			this.btCancel.Text = resources.GetString("btCancel.Text");
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// TELRINIA_AddressInput
			// 
			this.AcceptButton = this.btEnter;
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.CancelButton = this.btCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btEnter);
			this.Controls.Add(this.lbRange);
			this.Controls.Add(this.textAddress);
			this.Controls.Add(this.lbAddress);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TELRINIA_AddressInput";
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.TELRINIA_AddressInput_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region
		private void TELRINIA_AddressInput_Load(object sender, System.EventArgs e)
		{
			//	現在のアドレスを表示
			textAddress.Text = strAddress;
			textAddress.SelectAll();
		}

		private void btEnter_Click(object sender, System.EventArgs e)
		{
			//	ページの CheckMachineAddress と同じチェック：変換できれば整形して返す
			string	strCmpStation	= textAddress.Text;
			byte[]	btDeviceItem	= null;
			// The checks stop at the first failure, so text over 32 characters never reaches the
			// API and DeviceItemToString only sees an item that StringToDeviceItem filled. Both
			// use model 0 and word mode, and the second call replaces strCmpStation with the API's
			// rendering.
			if (	strCmpStation.Length <= 32
				&&	m_api.StringToDeviceItem(0, strCmpStation, ref btDeviceItem, false) == ERRDrv.SUCCESS
				&&	m_api.DeviceItemToString(0, btDeviceItem, ref strCmpStation, false) == ERRDrv.SUCCESS)
			{
				strAddress = strCmpStation;
				// btEnter has no DialogResult of its own, so OK is set here before closing. The
				// failure path sets none, which keeps the dialog open.
				DialogResult = DialogResult.OK;
				this.Close();
				return;
			}

			//	ページと同じ範囲エラーを出して、開いたまま
			ParentControl.ShowRangeError(lbRange.Text);
			textAddress.Focus();
			textAddress.SelectAll();
		}

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		#endregion
	}
}
