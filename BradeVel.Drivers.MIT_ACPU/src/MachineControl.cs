/*
 * Panel for a node's PLC model setting: two radio buttons bind the "[node],model" key to "0" and
 * "1" in DoDataExchange, passing bSave through to DDX_Radio. The constructor registers the model
 * label's text as that key's title in m_TitleTbl, the default button calls SetDefaultValue(true),
 * and Dispose raises PerformClosed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.MIT_ACPU
{
	/// <summary>
	/// PLCコントロールパネルクラス
	/// </summary>
	public class MachineControl : DriverControl
	{
		public System.Windows.Forms.Button bnDefault;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lbPlcModel;
		private System.Windows.Forms.RadioButton rdAnA;
		private System.Windows.Forms.RadioButton rdAnN;
		private System.Windows.Forms.Label lbWarning;
		private System.Windows.Forms.Label lbWarning2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// PLCコントロールパネルクラスのコンストラクタ
		/// </summary>
		public MachineControl()
		{
			// この呼び出しは、Windows フォーム デザイナに必要です。
			InitializeComponent();

			// NewGUI in DriverProperty sets the same group again when it creates this panel.
			Group = "guimachinesio";

			// PLC機種ラベル文字列登録
			this.m_TitleTbl[String.Format("[node],{0}", "model")] = this.lbPlcModel.Text;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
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

			// Raised after base.Dispose and whether disposing is true or false.
			PerformClosed(this, new System.EventArgs());
		}



		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineControl));
			this.bnDefault = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.rdAnA = new System.Windows.Forms.RadioButton();
			this.lbPlcModel = new System.Windows.Forms.Label();
			this.rdAnN = new System.Windows.Forms.RadioButton();
			this.lbWarning = new System.Windows.Forms.Label();
			this.lbWarning2 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// bnDefault
			// 
			this.bnDefault.AccessibleDescription = resources.GetString("bnDefault.AccessibleDescription");
			this.bnDefault.AccessibleName = resources.GetString("bnDefault.AccessibleName");
			this.bnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDefault.Anchor")));
			this.bnDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDefault.BackgroundImage")));
			this.bnDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDefault.Dock")));
			this.bnDefault.Enabled = ((bool)(resources.GetObject("bnDefault.Enabled")));
			this.bnDefault.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDefault.FlatStyle")));
			this.bnDefault.Font = ((System.Drawing.Font)(resources.GetObject("bnDefault.Font")));
			this.bnDefault.Image = ((System.Drawing.Image)(resources.GetObject("bnDefault.Image")));
			this.bnDefault.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.ImageAlign")));
			this.bnDefault.ImageIndex = ((int)(resources.GetObject("bnDefault.ImageIndex")));
			this.bnDefault.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDefault.ImeMode")));
			this.bnDefault.Location = ((System.Drawing.Point)(resources.GetObject("bnDefault.Location")));
			this.bnDefault.Name = "bnDefault";
			this.bnDefault.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDefault.RightToLeft")));
			this.bnDefault.Size = ((System.Drawing.Size)(resources.GetObject("bnDefault.Size")));
			this.bnDefault.TabIndex = ((int)(resources.GetObject("bnDefault.TabIndex")));
			this.bnDefault.Text = resources.GetString("bnDefault.Text");
			this.bnDefault.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.TextAlign")));
			this.bnDefault.Visible = ((bool)(resources.GetObject("bnDefault.Visible")));
			this.bnDefault.Click += new System.EventHandler(this.bnDefault_Click);
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
			this.panel1.AccessibleName = resources.GetString("panel1.AccessibleName");
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
			this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
			this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
			this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.Controls.Add(this.rdAnA);
			this.panel1.Controls.Add(this.lbPlcModel);
			this.panel1.Controls.Add(this.rdAnN);
			this.panel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel1.Dock")));
			this.panel1.Enabled = ((bool)(resources.GetObject("panel1.Enabled")));
			this.panel1.Font = ((System.Drawing.Font)(resources.GetObject("panel1.Font")));
			this.panel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel1.ImeMode")));
			this.panel1.Location = ((System.Drawing.Point)(resources.GetObject("panel1.Location")));
			this.panel1.Name = "panel1";
			this.panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel1.RightToLeft")));
			this.panel1.Size = ((System.Drawing.Size)(resources.GetObject("panel1.Size")));
			this.panel1.TabIndex = ((int)(resources.GetObject("panel1.TabIndex")));
			this.panel1.Text = resources.GetString("panel1.Text");
			this.panel1.Visible = ((bool)(resources.GetObject("panel1.Visible")));
			// 
			// rdAnA
			// 
			this.rdAnA.AccessibleDescription = resources.GetString("rdAnA.AccessibleDescription");
			this.rdAnA.AccessibleName = resources.GetString("rdAnA.AccessibleName");
			this.rdAnA.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdAnA.Anchor")));
			this.rdAnA.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdAnA.Appearance")));
			this.rdAnA.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdAnA.BackgroundImage")));
			this.rdAnA.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdAnA.CheckAlign")));
			this.rdAnA.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdAnA.Dock")));
			this.rdAnA.Enabled = ((bool)(resources.GetObject("rdAnA.Enabled")));
			this.rdAnA.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdAnA.FlatStyle")));
			this.rdAnA.Font = ((System.Drawing.Font)(resources.GetObject("rdAnA.Font")));
			this.rdAnA.Image = ((System.Drawing.Image)(resources.GetObject("rdAnA.Image")));
			this.rdAnA.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdAnA.ImageAlign")));
			this.rdAnA.ImageIndex = ((int)(resources.GetObject("rdAnA.ImageIndex")));
			this.rdAnA.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdAnA.ImeMode")));
			this.rdAnA.Location = ((System.Drawing.Point)(resources.GetObject("rdAnA.Location")));
			this.rdAnA.Name = "rdAnA";
			this.rdAnA.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdAnA.RightToLeft")));
			this.rdAnA.Size = ((System.Drawing.Size)(resources.GetObject("rdAnA.Size")));
			this.rdAnA.TabIndex = ((int)(resources.GetObject("rdAnA.TabIndex")));
			this.rdAnA.Text = resources.GetString("rdAnA.Text");
			this.rdAnA.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdAnA.TextAlign")));
			this.rdAnA.Visible = ((bool)(resources.GetObject("rdAnA.Visible")));
			// 
			// lbPlcModel
			// 
			this.lbPlcModel.AccessibleDescription = resources.GetString("lbPlcModel.AccessibleDescription");
			this.lbPlcModel.AccessibleName = resources.GetString("lbPlcModel.AccessibleName");
			this.lbPlcModel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbPlcModel.Anchor")));
			this.lbPlcModel.AutoSize = ((bool)(resources.GetObject("lbPlcModel.AutoSize")));
			this.lbPlcModel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbPlcModel.Dock")));
			this.lbPlcModel.Enabled = ((bool)(resources.GetObject("lbPlcModel.Enabled")));
			this.lbPlcModel.Font = ((System.Drawing.Font)(resources.GetObject("lbPlcModel.Font")));
			this.lbPlcModel.Image = ((System.Drawing.Image)(resources.GetObject("lbPlcModel.Image")));
			this.lbPlcModel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbPlcModel.ImageAlign")));
			this.lbPlcModel.ImageIndex = ((int)(resources.GetObject("lbPlcModel.ImageIndex")));
			this.lbPlcModel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbPlcModel.ImeMode")));
			this.lbPlcModel.Location = ((System.Drawing.Point)(resources.GetObject("lbPlcModel.Location")));
			this.lbPlcModel.Name = "lbPlcModel";
			this.lbPlcModel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbPlcModel.RightToLeft")));
			this.lbPlcModel.Size = ((System.Drawing.Size)(resources.GetObject("lbPlcModel.Size")));
			this.lbPlcModel.TabIndex = ((int)(resources.GetObject("lbPlcModel.TabIndex")));
			this.lbPlcModel.Text = resources.GetString("lbPlcModel.Text");
			this.lbPlcModel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbPlcModel.TextAlign")));
			this.lbPlcModel.Visible = ((bool)(resources.GetObject("lbPlcModel.Visible")));
			// 
			// rdAnN
			// 
			this.rdAnN.AccessibleDescription = resources.GetString("rdAnN.AccessibleDescription");
			this.rdAnN.AccessibleName = resources.GetString("rdAnN.AccessibleName");
			this.rdAnN.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdAnN.Anchor")));
			this.rdAnN.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdAnN.Appearance")));
			this.rdAnN.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdAnN.BackgroundImage")));
			this.rdAnN.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdAnN.CheckAlign")));
			this.rdAnN.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdAnN.Dock")));
			this.rdAnN.Enabled = ((bool)(resources.GetObject("rdAnN.Enabled")));
			this.rdAnN.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdAnN.FlatStyle")));
			this.rdAnN.Font = ((System.Drawing.Font)(resources.GetObject("rdAnN.Font")));
			this.rdAnN.Image = ((System.Drawing.Image)(resources.GetObject("rdAnN.Image")));
			this.rdAnN.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdAnN.ImageAlign")));
			this.rdAnN.ImageIndex = ((int)(resources.GetObject("rdAnN.ImageIndex")));
			this.rdAnN.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdAnN.ImeMode")));
			this.rdAnN.Location = ((System.Drawing.Point)(resources.GetObject("rdAnN.Location")));
			this.rdAnN.Name = "rdAnN";
			this.rdAnN.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdAnN.RightToLeft")));
			this.rdAnN.Size = ((System.Drawing.Size)(resources.GetObject("rdAnN.Size")));
			this.rdAnN.TabIndex = ((int)(resources.GetObject("rdAnN.TabIndex")));
			this.rdAnN.Text = resources.GetString("rdAnN.Text");
			this.rdAnN.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdAnN.TextAlign")));
			this.rdAnN.Visible = ((bool)(resources.GetObject("rdAnN.Visible")));
			// 
			// lbWarning
			// 
			this.lbWarning.AccessibleDescription = resources.GetString("lbWarning.AccessibleDescription");
			this.lbWarning.AccessibleName = resources.GetString("lbWarning.AccessibleName");
			this.lbWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbWarning.Anchor")));
			this.lbWarning.AutoSize = ((bool)(resources.GetObject("lbWarning.AutoSize")));
			this.lbWarning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbWarning.Dock")));
			this.lbWarning.Enabled = ((bool)(resources.GetObject("lbWarning.Enabled")));
			this.lbWarning.Font = ((System.Drawing.Font)(resources.GetObject("lbWarning.Font")));
			this.lbWarning.Image = ((System.Drawing.Image)(resources.GetObject("lbWarning.Image")));
			this.lbWarning.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWarning.ImageAlign")));
			this.lbWarning.ImageIndex = ((int)(resources.GetObject("lbWarning.ImageIndex")));
			this.lbWarning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbWarning.ImeMode")));
			this.lbWarning.Location = ((System.Drawing.Point)(resources.GetObject("lbWarning.Location")));
			this.lbWarning.Name = "lbWarning";
			this.lbWarning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbWarning.RightToLeft")));
			this.lbWarning.Size = ((System.Drawing.Size)(resources.GetObject("lbWarning.Size")));
			this.lbWarning.TabIndex = ((int)(resources.GetObject("lbWarning.TabIndex")));
			this.lbWarning.Text = resources.GetString("lbWarning.Text");
			this.lbWarning.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWarning.TextAlign")));
			this.lbWarning.Visible = ((bool)(resources.GetObject("lbWarning.Visible")));
			// 
			// lbWarning2
			// 
			this.lbWarning2.AccessibleDescription = resources.GetString("lbWarning2.AccessibleDescription");
			this.lbWarning2.AccessibleName = resources.GetString("lbWarning2.AccessibleName");
			this.lbWarning2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbWarning2.Anchor")));
			this.lbWarning2.AutoSize = ((bool)(resources.GetObject("lbWarning2.AutoSize")));
			this.lbWarning2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbWarning2.Dock")));
			this.lbWarning2.Enabled = ((bool)(resources.GetObject("lbWarning2.Enabled")));
			this.lbWarning2.Font = ((System.Drawing.Font)(resources.GetObject("lbWarning2.Font")));
			this.lbWarning2.Image = ((System.Drawing.Image)(resources.GetObject("lbWarning2.Image")));
			this.lbWarning2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWarning2.ImageAlign")));
			this.lbWarning2.ImageIndex = ((int)(resources.GetObject("lbWarning2.ImageIndex")));
			this.lbWarning2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbWarning2.ImeMode")));
			this.lbWarning2.Location = ((System.Drawing.Point)(resources.GetObject("lbWarning2.Location")));
			this.lbWarning2.Name = "lbWarning2";
			this.lbWarning2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbWarning2.RightToLeft")));
			this.lbWarning2.Size = ((System.Drawing.Size)(resources.GetObject("lbWarning2.Size")));
			this.lbWarning2.TabIndex = ((int)(resources.GetObject("lbWarning2.TabIndex")));
			this.lbWarning2.Text = resources.GetString("lbWarning2.Text");
			this.lbWarning2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWarning2.TextAlign")));
			this.lbWarning2.Visible = ((bool)(resources.GetObject("lbWarning2.Visible")));
			// 
			// MachineControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lbWarning);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.bnDefault);
			this.Controls.Add(this.lbWarning2);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region データ交換
		/// <summary>
		/// ダイアログデータ交換
		/// </summary>
		/// <param name="bSave">データ保存時にTrue</param>
		/// <returns>エラー番号（0：エラー無し）</returns>
		public override uint DoDataExchange(bool bSave)
		{
			// Both radios share one key, so the checked one decides the value: rdAnA stands for
			// "0", rdAnN for "1".
			DDX_Radio(bSave, this.rdAnA, String.Format("[node],{0}", "model"), "0");
			DDX_Radio(bSave, this.rdAnN, String.Format("[node],{0}", "model"), "1");
			// Always 0, the no-error value; the selection is not checked here.
			return 0;
		}
		#endregion
		
		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			SetDefaultValue(true);
		}	
	}


}
