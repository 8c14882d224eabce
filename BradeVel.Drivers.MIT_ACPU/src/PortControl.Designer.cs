namespace BradeVel.Drivers.MIT_ACPU
{
    partial class PortControl
    {
        private System.Windows.Forms.Label lblAdapter;
        private System.Windows.Forms.ComboBox cmbAdapter;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortControl));
            this.lblAdapter = new System.Windows.Forms.Label();
            this.cmbAdapter = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblAdapter
            // 
            this.lblAdapter.AccessibleDescription = resources.GetString("lblAdapter.AccessibleDescription");
            this.lblAdapter.AccessibleName = resources.GetString("lblAdapter.AccessibleName");
            this.lblAdapter.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("lblAdapter.Anchor");
            this.lblAdapter.AutoSize = (bool)resources.GetObject("lblAdapter.AutoSize");
            this.lblAdapter.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("lblAdapter.Dock");
            this.lblAdapter.Enabled = (bool)resources.GetObject("lblAdapter.Enabled");
            this.lblAdapter.Font = (System.Drawing.Font)resources.GetObject("lblAdapter.Font");
            this.lblAdapter.Image = (System.Drawing.Image)resources.GetObject("lblAdapter.Image");
            this.lblAdapter.ImageAlign = (System.Drawing.ContentAlignment)resources.GetObject("lblAdapter.ImageAlign");
            this.lblAdapter.ImageIndex = (int)resources.GetObject("lblAdapter.ImageIndex");
            this.lblAdapter.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("lblAdapter.ImeMode");
            this.lblAdapter.Location = (System.Drawing.Point)resources.GetObject("lblAdapter.Location");
            this.lblAdapter.Name = "lblAdapter";
            this.lblAdapter.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("lblAdapter.RightToLeft");
            this.lblAdapter.Size = (System.Drawing.Size)resources.GetObject("lblAdapter.Size");
            this.lblAdapter.TabIndex = (int)resources.GetObject("lblAdapter.TabIndex");
            this.lblAdapter.Text = resources.GetString("lblAdapter.Text");
            this.lblAdapter.TextAlign = (System.Drawing.ContentAlignment)resources.GetObject("lblAdapter.TextAlign");
            this.lblAdapter.Visible = (bool)resources.GetObject("lblAdapter.Visible");
            // 
            // cmbAdapter
            // 
            this.cmbAdapter.AccessibleDescription = resources.GetString("cmbAdapter.AccessibleDescription");
            this.cmbAdapter.AccessibleName = resources.GetString("cmbAdapter.AccessibleName");
            this.cmbAdapter.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("cmbAdapter.Anchor");
            this.cmbAdapter.BackgroundImage = (System.Drawing.Image)resources.GetObject("cmbAdapter.BackgroundImage");
            this.cmbAdapter.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("cmbAdapter.Dock");
            this.cmbAdapter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdapter.Enabled = (bool)resources.GetObject("cmbAdapter.Enabled");
            this.cmbAdapter.Font = (System.Drawing.Font)resources.GetObject("cmbAdapter.Font");
            this.cmbAdapter.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("cmbAdapter.ImeMode");
            this.cmbAdapter.IntegralHeight = (bool)resources.GetObject("cmbAdapter.IntegralHeight");
            this.cmbAdapter.ItemHeight = (int)resources.GetObject("cmbAdapter.ItemHeight");
            this.cmbAdapter.Items.AddRange(new object[] {
                resources.GetString("cmbAdapter.Items"),
                resources.GetString("cmbAdapter.Items1")});
            this.cmbAdapter.Location = (System.Drawing.Point)resources.GetObject("cmbAdapter.Location");
            this.cmbAdapter.MaxDropDownItems = (int)resources.GetObject("cmbAdapter.MaxDropDownItems");
            this.cmbAdapter.MaxLength = (int)resources.GetObject("cmbAdapter.MaxLength");
            this.cmbAdapter.Name = "cmbAdapter";
            this.cmbAdapter.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("cmbAdapter.RightToLeft");
            this.cmbAdapter.Size = (System.Drawing.Size)resources.GetObject("cmbAdapter.Size");
            this.cmbAdapter.TabIndex = (int)resources.GetObject("cmbAdapter.TabIndex");
            this.cmbAdapter.Text = resources.GetString("cmbAdapter.Text");
            this.cmbAdapter.Visible = (bool)resources.GetObject("cmbAdapter.Visible");
            // 
            // PortControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = (bool)resources.GetObject("$this.AutoScroll");
            this.AutoScrollMargin = (System.Drawing.Size)resources.GetObject("$this.AutoScrollMargin");
            this.AutoScrollMinSize = (System.Drawing.Size)resources.GetObject("$this.AutoScrollMinSize");
            this.BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
            this.Controls.Add(this.cmbAdapter);
            this.Controls.Add(this.lblAdapter);
            this.Enabled = (bool)resources.GetObject("$this.Enabled");
            this.Font = (System.Drawing.Font)resources.GetObject("$this.Font");
            this.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("$this.ImeMode");
            this.Location = (System.Drawing.Point)resources.GetObject("$this.Location");
            this.Name = "PortControl";
            this.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("$this.RightToLeft");
            this.Size = (System.Drawing.Size)resources.GetObject("$this.Size");
            this.Controls.SetChildIndex(this.lblAdapter, 0);
            this.Controls.SetChildIndex(this.cmbAdapter, 0);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
