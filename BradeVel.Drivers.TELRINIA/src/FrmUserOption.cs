/*
 * Modal dialog that edits one flag. The caller sets NoDoubleControl, and Load copies it into the
 * check box. Enter copies the check box back and closes with OK. Cancel or Esc closes with Cancel
 * and leaves the property as the caller set it.
 */
namespace BradeVel.Drivers.TELRINIA
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;

	/// <summary>
	/// ユーザオプション設定ダイアログ（Binary 1:n で TELRINIA.opt が許可した時だけ開ける）。
	/// PortSIOControl maps NoDoubleControl to bit 0x0001 of [sio],specialcontrol (true = bit clear).
	/// </summary>
	public class FrmUserOption : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckBox ckNoDoubleControl;
		private System.Windows.Forms.Label lbNoDoubleControlNote;
		private System.Windows.Forms.Button btEnter;
		private System.Windows.Forms.Button btCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Carries the value between the caller and the check box; only Load and the Enter click
		/// move it across.
		/// </summary>
		private bool m_bNoDoubleControl;

		public FrmUserOption()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmUserOption));
			this.ckNoDoubleControl = new System.Windows.Forms.CheckBox();
			this.lbNoDoubleControlNote = new System.Windows.Forms.Label();
			this.btEnter = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ckNoDoubleControl
			// 
			this.ckNoDoubleControl.Location = ((System.Drawing.Point)(resources.GetObject("ckNoDoubleControl.Location")));
			this.ckNoDoubleControl.Name = "ckNoDoubleControl";
			this.ckNoDoubleControl.Size = ((System.Drawing.Size)(resources.GetObject("ckNoDoubleControl.Size")));
			this.ckNoDoubleControl.TabIndex = ((int)(resources.GetObject("ckNoDoubleControl.TabIndex")));
			this.ckNoDoubleControl.Text = resources.GetString("ckNoDoubleControl.Text");
			this.ckNoDoubleControl.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckNoDoubleControl.TextAlign")));
			// 
			// lbNoDoubleControlNote
			// 
			this.lbNoDoubleControlNote.Location = ((System.Drawing.Point)(resources.GetObject("lbNoDoubleControlNote.Location")));
			this.lbNoDoubleControlNote.Name = "lbNoDoubleControlNote";
			this.lbNoDoubleControlNote.Size = ((System.Drawing.Size)(resources.GetObject("lbNoDoubleControlNote.Size")));
			this.lbNoDoubleControlNote.TabIndex = ((int)(resources.GetObject("lbNoDoubleControlNote.TabIndex")));
			this.lbNoDoubleControlNote.Text = resources.GetString("lbNoDoubleControlNote.Text");
			this.lbNoDoubleControlNote.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbNoDoubleControlNote.TextAlign")));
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
			// FrmUserOption
			// 
			this.AcceptButton = this.btEnter;
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.CancelButton = this.btCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btEnter);
			this.Controls.Add(this.lbNoDoubleControlNote);
			this.Controls.Add(this.ckNoDoubleControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.Name = "FrmUserOption";
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.FrmUserOption_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region MemberAccess
		/// <summary>
		/// ダブルコード制御を行わない（チェック時）
		/// </summary>
		public bool NoDoubleControl
		{
			get	{ return m_bNoDoubleControl; }
			set	{ m_bNoDoubleControl = value; }
		}
		#endregion

		#region
		private void FrmUserOption_Load(object sender, System.EventArgs e)
		{
			ckNoDoubleControl.Checked = m_bNoDoubleControl;
		}

		private void btEnter_Click(object sender, System.EventArgs e)
		{
			// The check box state is copied back only here, so after a Cancel the property still
			// holds the caller's value.
			m_bNoDoubleControl = ckNoDoubleControl.Checked;
			DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		#endregion
	}
}
