/*
 * A modal dialog for choosing a language index for strings. The caller sets LanguageSetting, and
 * Load selects the matching combo item. OK copies the selection back, while Cancel leaves the
 * setting unchanged. After the dialog closes, the caller reads DialogResult and LanguageSetting.
 */
namespace BradeVel.Drivers.TELRINIA
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;

	/// <summary>
	/// Summary description for FrmOption.
	/// </summary>
	public class FrmOption : System.Windows.Forms.Form
	{
		#region ownerdefineenum
		public enum en_StrLang 
		{
			Japanese = 0,
			English,
			Taiwan,
			Chinese,
			Korean,
			/// <summary>
			/// The number of languages, which the setter uses as its upper bound.
			/// </summary>
			Max
		};

		#endregion

		public const en_StrLang EN_STRLANG_DEFAULT	= en_StrLang.Japanese;

		private System.Windows.Forms.Label lbStrLang;
		private System.Windows.Forms.ComboBox cbStrLang;
		private System.Windows.Forms.Label lbStrLangNote;
		private System.Windows.Forms.Button btEnter;
		private System.Windows.Forms.Button btCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		private short m_iStrLanguage;

		public FrmOption()
		{
			InitializeComponent();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmOption));
			this.lbStrLang = new System.Windows.Forms.Label();
			this.cbStrLang = new System.Windows.Forms.ComboBox();
			this.lbStrLangNote = new System.Windows.Forms.Label();
			this.btEnter = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbStrLang
			// 
			this.lbStrLang.AccessibleDescription = resources.GetString("lbStrLang.AccessibleDescription");
			this.lbStrLang.AccessibleName = resources.GetString("lbStrLang.AccessibleName");
			this.lbStrLang.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbStrLang.Anchor")));
			this.lbStrLang.AutoSize = ((bool)(resources.GetObject("lbStrLang.AutoSize")));
			this.lbStrLang.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbStrLang.Dock")));
			this.lbStrLang.Enabled = ((bool)(resources.GetObject("lbStrLang.Enabled")));
			this.lbStrLang.Font = ((System.Drawing.Font)(resources.GetObject("lbStrLang.Font")));
			this.lbStrLang.Image = ((System.Drawing.Image)(resources.GetObject("lbStrLang.Image")));
			this.lbStrLang.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStrLang.ImageAlign")));
			this.lbStrLang.ImageIndex = ((int)(resources.GetObject("lbStrLang.ImageIndex")));
			this.lbStrLang.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbStrLang.ImeMode")));
			this.lbStrLang.Location = ((System.Drawing.Point)(resources.GetObject("lbStrLang.Location")));
			this.lbStrLang.Name = "lbStrLang";
			this.lbStrLang.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbStrLang.RightToLeft")));
			this.lbStrLang.Size = ((System.Drawing.Size)(resources.GetObject("lbStrLang.Size")));
			this.lbStrLang.TabIndex = ((int)(resources.GetObject("lbStrLang.TabIndex")));
			this.lbStrLang.Text = resources.GetString("lbStrLang.Text");
			this.lbStrLang.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStrLang.TextAlign")));
			this.lbStrLang.Visible = ((bool)(resources.GetObject("lbStrLang.Visible")));
			// 
			// cbStrLang
			// 
			this.cbStrLang.AccessibleDescription = resources.GetString("cbStrLang.AccessibleDescription");
			this.cbStrLang.AccessibleName = resources.GetString("cbStrLang.AccessibleName");
			this.cbStrLang.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbStrLang.Anchor")));
			this.cbStrLang.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbStrLang.BackgroundImage")));
			this.cbStrLang.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbStrLang.Dock")));
			this.cbStrLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStrLang.Enabled = ((bool)(resources.GetObject("cbStrLang.Enabled")));
			this.cbStrLang.Font = ((System.Drawing.Font)(resources.GetObject("cbStrLang.Font")));
			this.cbStrLang.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbStrLang.ImeMode")));
			this.cbStrLang.IntegralHeight = ((bool)(resources.GetObject("cbStrLang.IntegralHeight")));
			this.cbStrLang.ItemHeight = ((int)(resources.GetObject("cbStrLang.ItemHeight")));
			this.cbStrLang.Items.AddRange(new object[] {
														   resources.GetString("cbStrLang.Items"),
														   resources.GetString("cbStrLang.Items1"),
														   resources.GetString("cbStrLang.Items2"),
														   resources.GetString("cbStrLang.Items3"),
														   resources.GetString("cbStrLang.Items4")});
			this.cbStrLang.Location = ((System.Drawing.Point)(resources.GetObject("cbStrLang.Location")));
			this.cbStrLang.MaxDropDownItems = ((int)(resources.GetObject("cbStrLang.MaxDropDownItems")));
			this.cbStrLang.MaxLength = ((int)(resources.GetObject("cbStrLang.MaxLength")));
			this.cbStrLang.Name = "cbStrLang";
			this.cbStrLang.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbStrLang.RightToLeft")));
			this.cbStrLang.Size = ((System.Drawing.Size)(resources.GetObject("cbStrLang.Size")));
			this.cbStrLang.TabIndex = ((int)(resources.GetObject("cbStrLang.TabIndex")));
			this.cbStrLang.Text = resources.GetString("cbStrLang.Text");
			this.cbStrLang.Visible = ((bool)(resources.GetObject("cbStrLang.Visible")));
			// 
			// lbStrLangNote
			// 
			this.lbStrLangNote.AccessibleDescription = resources.GetString("lbStrLangNote.AccessibleDescription");
			this.lbStrLangNote.AccessibleName = resources.GetString("lbStrLangNote.AccessibleName");
			this.lbStrLangNote.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbStrLangNote.Anchor")));
			this.lbStrLangNote.AutoSize = ((bool)(resources.GetObject("lbStrLangNote.AutoSize")));
			this.lbStrLangNote.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbStrLangNote.Dock")));
			this.lbStrLangNote.Enabled = ((bool)(resources.GetObject("lbStrLangNote.Enabled")));
			this.lbStrLangNote.Font = ((System.Drawing.Font)(resources.GetObject("lbStrLangNote.Font")));
			this.lbStrLangNote.Image = ((System.Drawing.Image)(resources.GetObject("lbStrLangNote.Image")));
			this.lbStrLangNote.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStrLangNote.ImageAlign")));
			this.lbStrLangNote.ImageIndex = ((int)(resources.GetObject("lbStrLangNote.ImageIndex")));
			this.lbStrLangNote.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbStrLangNote.ImeMode")));
			this.lbStrLangNote.Location = ((System.Drawing.Point)(resources.GetObject("lbStrLangNote.Location")));
			this.lbStrLangNote.Name = "lbStrLangNote";
			this.lbStrLangNote.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbStrLangNote.RightToLeft")));
			this.lbStrLangNote.Size = ((System.Drawing.Size)(resources.GetObject("lbStrLangNote.Size")));
			this.lbStrLangNote.TabIndex = ((int)(resources.GetObject("lbStrLangNote.TabIndex")));
			this.lbStrLangNote.Text = resources.GetString("lbStrLangNote.Text");
			this.lbStrLangNote.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStrLangNote.TextAlign")));
			this.lbStrLangNote.Visible = ((bool)(resources.GetObject("lbStrLangNote.Visible")));
			// 
			// btEnter
			// 
			this.btEnter.AccessibleDescription = resources.GetString("btEnter.AccessibleDescription");
			this.btEnter.AccessibleName = resources.GetString("btEnter.AccessibleName");
			this.btEnter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btEnter.Anchor")));
			this.btEnter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btEnter.BackgroundImage")));
			this.btEnter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btEnter.Dock")));
			this.btEnter.Enabled = ((bool)(resources.GetObject("btEnter.Enabled")));
			this.btEnter.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btEnter.FlatStyle")));
			this.btEnter.Font = ((System.Drawing.Font)(resources.GetObject("btEnter.Font")));
			this.btEnter.Image = ((System.Drawing.Image)(resources.GetObject("btEnter.Image")));
			this.btEnter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btEnter.ImageAlign")));
			this.btEnter.ImageIndex = ((int)(resources.GetObject("btEnter.ImageIndex")));
			this.btEnter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btEnter.ImeMode")));
			this.btEnter.Location = ((System.Drawing.Point)(resources.GetObject("btEnter.Location")));
			this.btEnter.Name = "btEnter";
			this.btEnter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btEnter.RightToLeft")));
			this.btEnter.Size = ((System.Drawing.Size)(resources.GetObject("btEnter.Size")));
			this.btEnter.TabIndex = ((int)(resources.GetObject("btEnter.TabIndex")));
			this.btEnter.Text = resources.GetString("btEnter.Text");
			this.btEnter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btEnter.TextAlign")));
			this.btEnter.Visible = ((bool)(resources.GetObject("btEnter.Visible")));
			this.btEnter.Click += new System.EventHandler(this.btEnter_Click);
			// 
			// btCancel
			// 
			this.btCancel.AccessibleDescription = resources.GetString("btCancel.AccessibleDescription");
			this.btCancel.AccessibleName = resources.GetString("btCancel.AccessibleName");
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btCancel.Anchor")));
			this.btCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancel.BackgroundImage")));
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btCancel.Dock")));
			this.btCancel.Enabled = ((bool)(resources.GetObject("btCancel.Enabled")));
			this.btCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btCancel.FlatStyle")));
			this.btCancel.Font = ((System.Drawing.Font)(resources.GetObject("btCancel.Font")));
			this.btCancel.Image = ((System.Drawing.Image)(resources.GetObject("btCancel.Image")));
			this.btCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btCancel.ImageAlign")));
			this.btCancel.ImageIndex = ((int)(resources.GetObject("btCancel.ImageIndex")));
			this.btCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btCancel.ImeMode")));
			this.btCancel.Location = ((System.Drawing.Point)(resources.GetObject("btCancel.Location")));
			this.btCancel.Name = "btCancel";
			this.btCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btCancel.RightToLeft")));
			this.btCancel.Size = ((System.Drawing.Size)(resources.GetObject("btCancel.Size")));
			this.btCancel.TabIndex = ((int)(resources.GetObject("btCancel.TabIndex")));
			this.btCancel.Text = resources.GetString("btCancel.Text");
			this.btCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btCancel.TextAlign")));
			this.btCancel.Visible = ((bool)(resources.GetObject("btCancel.Visible")));
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// FrmOption
			// 
			this.AcceptButton = this.btEnter;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.btCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btEnter);
			this.Controls.Add(this.lbStrLangNote);
			this.Controls.Add(this.cbStrLang);
			this.Controls.Add(this.lbStrLang);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FrmOption";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.FrmOption_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region MemberAccess
		public short LanguageSetting
		{
			get	{ return m_iStrLanguage; }
			// Values of 5 (Max) or more are ignored, so the previous setting is kept. The value is
			// used directly as the combo position.
			set	{ if(value < (short)en_StrLang.Max) m_iStrLanguage = value; }
		}
		#endregion
	
		#region
		private void btEnter_Click(object sender, System.EventArgs e)
		{
			// The combo position becomes the setting directly; for example, the third item gives
			// 2.
			m_iStrLanguage = (short)cbStrLang.SelectedIndex;
			DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		private void FrmOption_Load(object sender, System.EventArgs e)
		{
			cbStrLang.SelectedIndex = m_iStrLanguage;
			// Setting TopMost on and then off brings the dialog to the front once without pinning
			// it above other windows.
			TopMost = true;
			TopMost = false;
		}
		#endregion
	}
}
