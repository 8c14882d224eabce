/*
 * Swaps the base VCC section's comment label for this control's own lbComment, loaded from
 * resources and placed where the base label sat, then resizes the VCC group by the height
 * difference between the two labels.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

namespace BradeVel.Drivers.MIT_ACPU
{
	/// <summary>
	/// VCCコントロールクラス
	/// </summary>
	public class MIT_ACPU_VccControl : BradeVel.BaseClasses.EditDriver.VccControl
	{
		private System.Windows.Forms.Label lbComment;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MIT_ACPU_VccControl()
		{
			// この呼び出しは、Windows フォーム デザイナで必要です。
			InitializeComponent();

			//コメント文字枠位置を変更する
			Label lbVccComment = (Label)ControlGet("lbVccComment");
			lbVccComment.Visible = false;
			// InitializeComponent must run first, since lbComment is created there.
			lbComment.Location = lbVccComment.Location;
			
			//コントロールの移動
			GroupBox grSet = (GroupBox)ControlGet("gpVccSet");
			// E.g. a 44-high lbComment against the 20-high base label gives 24, so the 380x70
			// group becomes 380x94 and ChangeSize makes this control 98 high.
			int nHeightDiff = lbComment.Size.Height - lbVccComment.Size.Height;
			ChangeSize(new Size(grSet.Size.Width, grSet.Size.Height + nHeightDiff));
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
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MIT_ACPU_VccControl));
			this.lbComment = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lbComment
			// 
			this.lbComment.AccessibleDescription = resources.GetString("lbComment.AccessibleDescription");
			this.lbComment.AccessibleName = resources.GetString("lbComment.AccessibleName");
			this.lbComment.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbComment.Anchor")));
			this.lbComment.AutoSize = ((bool)(resources.GetObject("lbComment.AutoSize")));
			this.lbComment.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbComment.Dock")));
			this.lbComment.Enabled = ((bool)(resources.GetObject("lbComment.Enabled")));
			this.lbComment.Font = ((System.Drawing.Font)(resources.GetObject("lbComment.Font")));
			this.lbComment.Image = ((System.Drawing.Image)(resources.GetObject("lbComment.Image")));
			this.lbComment.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbComment.ImageAlign")));
			this.lbComment.ImageIndex = ((int)(resources.GetObject("lbComment.ImageIndex")));
			this.lbComment.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbComment.ImeMode")));
			this.lbComment.Location = ((System.Drawing.Point)(resources.GetObject("lbComment.Location")));
			this.lbComment.Name = "lbComment";
			this.lbComment.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbComment.RightToLeft")));
			this.lbComment.Size = ((System.Drawing.Size)(resources.GetObject("lbComment.Size")));
			this.lbComment.TabIndex = ((int)(resources.GetObject("lbComment.TabIndex")));
			this.lbComment.Text = resources.GetString("lbComment.Text");
			this.lbComment.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbComment.TextAlign")));
			this.lbComment.Visible = ((bool)(resources.GetObject("lbComment.Visible")));
			// 
			// MIT_ACPU_VccControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lbComment);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MIT_ACPU_VccControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Controls.SetChildIndex(this.lbComment, 0);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
