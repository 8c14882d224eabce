/*
 * Shows a resource-laid-out Yes/No prompt whose buttons return DialogResult.Yes or No, with public
 * labels and a checkbox the caller fills and reads. An exclamation icon is painted over the
 * transparent icon panel.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BradeVel.Drivers.BRAVOLIN
{
	/// <summary>
	/// Summary description for BRAVOLIN_ImportConfirm.
	/// </summary>
	public class BRAVOLIN_ImportConfirm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelBtn;
		/// <summary>
		/// Its DialogResult of Yes closes the form when it is shown modally, so no click handler is
		/// needed.
		/// </summary>
		private System.Windows.Forms.Button btYes;
		private System.Windows.Forms.Button btNo;

		public System.Windows.Forms.CheckBox chApplyToAll;
		private System.Windows.Forms.Panel panelIcon;
		public System.Windows.Forms.Label lbVarName;
		public System.Windows.Forms.Label lbCSVImportWarning;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public BRAVOLIN_ImportConfirm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		
			// Centres the button panel using the outer form width and keeps its Y: form 400 wide,
			// panel 200 gives X = 100.
			panelBtn.Location = new Point( (this.Size.Width - panelBtn.Size.Width)/2, panelBtn.Location.Y );
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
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

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BRAVOLIN_ImportConfirm));
			this.panelBtn = new System.Windows.Forms.Panel();
			this.btYes = new System.Windows.Forms.Button();
			this.btNo = new System.Windows.Forms.Button();
			this.chApplyToAll = new System.Windows.Forms.CheckBox();
			this.panelIcon = new System.Windows.Forms.Panel();
			this.lbVarName = new System.Windows.Forms.Label();
			this.lbCSVImportWarning = new System.Windows.Forms.Label();
			this.panelBtn.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBtn
			// 
			this.panelBtn.AccessibleDescription = resources.GetString("panelBtn.AccessibleDescription");
			this.panelBtn.AccessibleName = resources.GetString("panelBtn.AccessibleName");
			this.panelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelBtn.Anchor")));
			this.panelBtn.AutoScroll = ((bool)(resources.GetObject("panelBtn.AutoScroll")));
			this.panelBtn.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelBtn.AutoScrollMargin")));
			this.panelBtn.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelBtn.AutoScrollMinSize")));
			this.panelBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelBtn.BackgroundImage")));
			this.panelBtn.Controls.Add(this.btYes);
			this.panelBtn.Controls.Add(this.btNo);
			this.panelBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelBtn.Dock")));
			this.panelBtn.Enabled = ((bool)(resources.GetObject("panelBtn.Enabled")));
			this.panelBtn.Font = ((System.Drawing.Font)(resources.GetObject("panelBtn.Font")));
			this.panelBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelBtn.ImeMode")));
			this.panelBtn.Location = ((System.Drawing.Point)(resources.GetObject("panelBtn.Location")));
			this.panelBtn.Name = "panelBtn";
			this.panelBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelBtn.RightToLeft")));
			this.panelBtn.Size = ((System.Drawing.Size)(resources.GetObject("panelBtn.Size")));
			this.panelBtn.TabIndex = ((int)(resources.GetObject("panelBtn.TabIndex")));
			this.panelBtn.Text = resources.GetString("panelBtn.Text");
			this.panelBtn.Visible = ((bool)(resources.GetObject("panelBtn.Visible")));
			// 
			// btYes
			// 
			this.btYes.AccessibleDescription = resources.GetString("btYes.AccessibleDescription");
			this.btYes.AccessibleName = resources.GetString("btYes.AccessibleName");
			this.btYes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btYes.Anchor")));
			this.btYes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btYes.BackgroundImage")));
			this.btYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btYes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btYes.Dock")));
			this.btYes.Enabled = ((bool)(resources.GetObject("btYes.Enabled")));
			this.btYes.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btYes.FlatStyle")));
			this.btYes.Font = ((System.Drawing.Font)(resources.GetObject("btYes.Font")));
			this.btYes.Image = ((System.Drawing.Image)(resources.GetObject("btYes.Image")));
			this.btYes.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btYes.ImageAlign")));
			this.btYes.ImageIndex = ((int)(resources.GetObject("btYes.ImageIndex")));
			this.btYes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btYes.ImeMode")));
			this.btYes.Location = ((System.Drawing.Point)(resources.GetObject("btYes.Location")));
			this.btYes.Name = "btYes";
			this.btYes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btYes.RightToLeft")));
			this.btYes.Size = ((System.Drawing.Size)(resources.GetObject("btYes.Size")));
			this.btYes.TabIndex = ((int)(resources.GetObject("btYes.TabIndex")));
			this.btYes.Text = resources.GetString("btYes.Text");
			this.btYes.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btYes.TextAlign")));
			this.btYes.Visible = ((bool)(resources.GetObject("btYes.Visible")));
			// 
			// btNo
			// 
			this.btNo.AccessibleDescription = resources.GetString("btNo.AccessibleDescription");
			this.btNo.AccessibleName = resources.GetString("btNo.AccessibleName");
			this.btNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btNo.Anchor")));
			this.btNo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btNo.BackgroundImage")));
			this.btNo.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btNo.Dock")));
			this.btNo.Enabled = ((bool)(resources.GetObject("btNo.Enabled")));
			this.btNo.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btNo.FlatStyle")));
			this.btNo.Font = ((System.Drawing.Font)(resources.GetObject("btNo.Font")));
			this.btNo.Image = ((System.Drawing.Image)(resources.GetObject("btNo.Image")));
			this.btNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btNo.ImageAlign")));
			this.btNo.ImageIndex = ((int)(resources.GetObject("btNo.ImageIndex")));
			this.btNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btNo.ImeMode")));
			this.btNo.Location = ((System.Drawing.Point)(resources.GetObject("btNo.Location")));
			this.btNo.Name = "btNo";
			this.btNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btNo.RightToLeft")));
			this.btNo.Size = ((System.Drawing.Size)(resources.GetObject("btNo.Size")));
			this.btNo.TabIndex = ((int)(resources.GetObject("btNo.TabIndex")));
			this.btNo.Text = resources.GetString("btNo.Text");
			this.btNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btNo.TextAlign")));
			this.btNo.Visible = ((bool)(resources.GetObject("btNo.Visible")));
			// 
			// chApplyToAll
			// 
			this.chApplyToAll.AccessibleDescription = resources.GetString("chApplyToAll.AccessibleDescription");
			this.chApplyToAll.AccessibleName = resources.GetString("chApplyToAll.AccessibleName");
			this.chApplyToAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chApplyToAll.Anchor")));
			this.chApplyToAll.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chApplyToAll.Appearance")));
			this.chApplyToAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chApplyToAll.BackgroundImage")));
			this.chApplyToAll.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chApplyToAll.CheckAlign")));
			this.chApplyToAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chApplyToAll.Dock")));
			this.chApplyToAll.Enabled = ((bool)(resources.GetObject("chApplyToAll.Enabled")));
			this.chApplyToAll.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chApplyToAll.FlatStyle")));
			this.chApplyToAll.Font = ((System.Drawing.Font)(resources.GetObject("chApplyToAll.Font")));
			this.chApplyToAll.Image = ((System.Drawing.Image)(resources.GetObject("chApplyToAll.Image")));
			this.chApplyToAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chApplyToAll.ImageAlign")));
			this.chApplyToAll.ImageIndex = ((int)(resources.GetObject("chApplyToAll.ImageIndex")));
			this.chApplyToAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chApplyToAll.ImeMode")));
			this.chApplyToAll.Location = ((System.Drawing.Point)(resources.GetObject("chApplyToAll.Location")));
			this.chApplyToAll.Name = "chApplyToAll";
			this.chApplyToAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chApplyToAll.RightToLeft")));
			this.chApplyToAll.Size = ((System.Drawing.Size)(resources.GetObject("chApplyToAll.Size")));
			this.chApplyToAll.TabIndex = ((int)(resources.GetObject("chApplyToAll.TabIndex")));
			this.chApplyToAll.Text = resources.GetString("chApplyToAll.Text");
			this.chApplyToAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chApplyToAll.TextAlign")));
			this.chApplyToAll.Visible = ((bool)(resources.GetObject("chApplyToAll.Visible")));
			// 
			// panelIcon
			// 
			this.panelIcon.AccessibleDescription = resources.GetString("panelIcon.AccessibleDescription");
			this.panelIcon.AccessibleName = resources.GetString("panelIcon.AccessibleName");
			this.panelIcon.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelIcon.Anchor")));
			this.panelIcon.AutoScroll = ((bool)(resources.GetObject("panelIcon.AutoScroll")));
			this.panelIcon.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelIcon.AutoScrollMargin")));
			this.panelIcon.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelIcon.AutoScrollMinSize")));
			this.panelIcon.BackColor = System.Drawing.Color.Transparent;
			this.panelIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelIcon.BackgroundImage")));
			this.panelIcon.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelIcon.Dock")));
			this.panelIcon.Enabled = ((bool)(resources.GetObject("panelIcon.Enabled")));
			this.panelIcon.Font = ((System.Drawing.Font)(resources.GetObject("panelIcon.Font")));
			this.panelIcon.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelIcon.ImeMode")));
			this.panelIcon.Location = ((System.Drawing.Point)(resources.GetObject("panelIcon.Location")));
			this.panelIcon.Name = "panelIcon";
			this.panelIcon.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelIcon.RightToLeft")));
			this.panelIcon.Size = ((System.Drawing.Size)(resources.GetObject("panelIcon.Size")));
			this.panelIcon.TabIndex = ((int)(resources.GetObject("panelIcon.TabIndex")));
			this.panelIcon.Text = resources.GetString("panelIcon.Text");
			this.panelIcon.Visible = ((bool)(resources.GetObject("panelIcon.Visible")));
			// 
			// lbVarName
			// 
			this.lbVarName.AccessibleDescription = resources.GetString("lbVarName.AccessibleDescription");
			this.lbVarName.AccessibleName = resources.GetString("lbVarName.AccessibleName");
			this.lbVarName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbVarName.Anchor")));
			this.lbVarName.AutoSize = ((bool)(resources.GetObject("lbVarName.AutoSize")));
			this.lbVarName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbVarName.Dock")));
			this.lbVarName.Enabled = ((bool)(resources.GetObject("lbVarName.Enabled")));
			this.lbVarName.Font = ((System.Drawing.Font)(resources.GetObject("lbVarName.Font")));
			this.lbVarName.Image = ((System.Drawing.Image)(resources.GetObject("lbVarName.Image")));
			this.lbVarName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbVarName.ImageAlign")));
			this.lbVarName.ImageIndex = ((int)(resources.GetObject("lbVarName.ImageIndex")));
			this.lbVarName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbVarName.ImeMode")));
			this.lbVarName.Location = ((System.Drawing.Point)(resources.GetObject("lbVarName.Location")));
			this.lbVarName.Name = "lbVarName";
			this.lbVarName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbVarName.RightToLeft")));
			this.lbVarName.Size = ((System.Drawing.Size)(resources.GetObject("lbVarName.Size")));
			this.lbVarName.TabIndex = ((int)(resources.GetObject("lbVarName.TabIndex")));
			this.lbVarName.Text = resources.GetString("lbVarName.Text");
			this.lbVarName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbVarName.TextAlign")));
			this.lbVarName.Visible = ((bool)(resources.GetObject("lbVarName.Visible")));
			// 
			// lbCSVImportWarning
			// 
			this.lbCSVImportWarning.AccessibleDescription = resources.GetString("lbCSVImportWarning.AccessibleDescription");
			this.lbCSVImportWarning.AccessibleName = resources.GetString("lbCSVImportWarning.AccessibleName");
			this.lbCSVImportWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbCSVImportWarning.Anchor")));
			this.lbCSVImportWarning.AutoSize = ((bool)(resources.GetObject("lbCSVImportWarning.AutoSize")));
			this.lbCSVImportWarning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbCSVImportWarning.Dock")));
			this.lbCSVImportWarning.Enabled = ((bool)(resources.GetObject("lbCSVImportWarning.Enabled")));
			this.lbCSVImportWarning.Font = ((System.Drawing.Font)(resources.GetObject("lbCSVImportWarning.Font")));
			this.lbCSVImportWarning.Image = ((System.Drawing.Image)(resources.GetObject("lbCSVImportWarning.Image")));
			this.lbCSVImportWarning.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbCSVImportWarning.ImageAlign")));
			this.lbCSVImportWarning.ImageIndex = ((int)(resources.GetObject("lbCSVImportWarning.ImageIndex")));
			this.lbCSVImportWarning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbCSVImportWarning.ImeMode")));
			this.lbCSVImportWarning.Location = ((System.Drawing.Point)(resources.GetObject("lbCSVImportWarning.Location")));
			this.lbCSVImportWarning.Name = "lbCSVImportWarning";
			this.lbCSVImportWarning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbCSVImportWarning.RightToLeft")));
			this.lbCSVImportWarning.Size = ((System.Drawing.Size)(resources.GetObject("lbCSVImportWarning.Size")));
			this.lbCSVImportWarning.TabIndex = ((int)(resources.GetObject("lbCSVImportWarning.TabIndex")));
			this.lbCSVImportWarning.Text = resources.GetString("lbCSVImportWarning.Text");
			this.lbCSVImportWarning.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbCSVImportWarning.TextAlign")));
			this.lbCSVImportWarning.Visible = ((bool)(resources.GetObject("lbCSVImportWarning.Visible")));
			// 
			// BRAVOLIN_ImportConfirm
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.ControlBox = false;
			this.Controls.Add(this.panelBtn);
			this.Controls.Add(this.chApplyToAll);
			this.Controls.Add(this.panelIcon);
			this.Controls.Add(this.lbVarName);
			this.Controls.Add(this.lbCSVImportWarning);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "BRAVOLIN_ImportConfirm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.panelBtn.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void OnPaint(PaintEventArgs e)
		{
			// Base painting runs first so the icon drawn next stays on top.
			base.OnPaint (e);

			// アイコンの描画
			e.Graphics.DrawIcon(SystemIcons.Exclamation, new Rectangle(panelIcon.Location, new System.Drawing.Size(32,32)));
		}
	}
}
