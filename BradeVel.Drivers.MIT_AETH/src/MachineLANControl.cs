/*
 * A settings panel for a destination IP address, a destination port and a PLC number, built on
 * DriverControl. DoDataExchange runs three setters. Each passes its control through DDX_Text under
 * a "[node],name" key. Before that, the port and PLC setters put back the last accepted value kept
 * in a field if the text is bad. The PLC number accepts 0 to 64 plus the single value 255:
 * udPlcNo_ValueChanged makes the spinner skip the gap, and EventLeaveSpin reports a range error
 * when focus leaves. The constructor maps the same keys to the label texts in m_TitleTbl.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace BradeVel.Drivers.MIT_AETH
{
    /// <summary>
    /// PLC部ダイアログコンポーネントクラス
    /// </summary>
    public class MachineLANControl : BradeVel.BaseClasses.EditDriver.DriverControl
    {
        private System.Windows.Forms.NumericUpDown udPlcNo;
        private System.Windows.Forms.Label lbPlcNo;
        private System.Windows.Forms.NumericUpDown udDestPortNo;
        private System.Windows.Forms.Label lbDestPortNo;
        public System.Windows.Forms.Button bnDefault;
        private System.Windows.Forms.Label lbDestIpAddress;
        private BradeVel.BaseClasses.EditDriver.IPControl ipControl;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Last accepted port, written back when the text is rejected and updated after every
        /// exchange. It starts at 1024, which is also the spinner's Minimum and initial Value.
        /// </summary>
        private decimal decDestPortNoOldVal = 1024;
        /// <summary>
        /// Last accepted PLC number. It starts at 255, the only value allowed above the 0 to 64
        /// range.
        /// </summary>
        private decimal decPlcNoOldVal = 255;

        // 各値の数値補完の有効範囲
        private static readonly decimal PLCNO_SPIN_RANGE_MIN = 0;
        private static readonly decimal PLCNO_SPIN_RANGE_MAX = 64;
        /// <summary>
        /// 255 is the single exception above PLCNO_SPIN_RANGE_MAX. Values 65 to 254 are rejected by
        /// SetPlcNo and EventLeaveSpin.
        /// </summary>
        private static readonly decimal PLCNO_SPIN_RANGE_EXCEPT = 255;

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public MachineLANControl()
        {
            // この呼び出しはデザイナー サポートに必要です。
            InitializeComponent();

            // 名称テーブルを初期化する
            this.Group = "guimachinelan";

            // 文言対応テーブルを初期化する
            m_TitleTbl[string.Format("[node],{0}", "ipaddress")] = this.lbDestIpAddress.Text;
            m_TitleTbl[string.Format("[node],{0}", "portno")] = this.lbDestPortNo.Text;
            // These keys are the same strings the setters pass to DDX_Text, so each data key is
            // paired with the text of its label.
            m_TitleTbl[string.Format("[node],{0}", "pcno")] = this.lbPlcNo.Text;
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineLANControl));
            this.udPlcNo = new System.Windows.Forms.NumericUpDown();
            this.lbPlcNo = new System.Windows.Forms.Label();
            this.udDestPortNo = new System.Windows.Forms.NumericUpDown();
            this.lbDestPortNo = new System.Windows.Forms.Label();
            this.lbDestIpAddress = new System.Windows.Forms.Label();
            this.bnDefault = new System.Windows.Forms.Button();
            this.ipControl = new BradeVel.BaseClasses.EditDriver.IPControl();
            ((System.ComponentModel.ISupportInitialize)(this.udPlcNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDestPortNo)).BeginInit();
            this.SuspendLayout();
            // 
            // udPlcNo
            // 
            this.udPlcNo.AccessibleDescription = resources.GetString("udPlcNo.AccessibleDescription");
            this.udPlcNo.AccessibleName = resources.GetString("udPlcNo.AccessibleName");
            this.udPlcNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udPlcNo.Anchor")));
            this.udPlcNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udPlcNo.Dock")));
            this.udPlcNo.Enabled = ((bool)(resources.GetObject("udPlcNo.Enabled")));
            this.udPlcNo.Font = ((System.Drawing.Font)(resources.GetObject("udPlcNo.Font")));
            this.udPlcNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udPlcNo.ImeMode")));
            this.udPlcNo.Location = ((System.Drawing.Point)(resources.GetObject("udPlcNo.Location")));
            this.udPlcNo.Maximum = new System.Decimal(new int[] {
																	255,
																	0,
																	0,
																	0});
            this.udPlcNo.Name = "udPlcNo";
            this.udPlcNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udPlcNo.RightToLeft")));
            this.udPlcNo.Size = ((System.Drawing.Size)(resources.GetObject("udPlcNo.Size")));
            this.udPlcNo.TabIndex = ((int)(resources.GetObject("udPlcNo.TabIndex")));
            this.udPlcNo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udPlcNo.TextAlign")));
            this.udPlcNo.ThousandsSeparator = ((bool)(resources.GetObject("udPlcNo.ThousandsSeparator")));
            this.udPlcNo.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udPlcNo.UpDownAlign")));
            this.udPlcNo.Visible = ((bool)(resources.GetObject("udPlcNo.Visible")));
            this.udPlcNo.ValueChanged += new System.EventHandler(this.udPlcNo_ValueChanged);
            // 
            // lbPlcNo
            // 
            this.lbPlcNo.AccessibleDescription = resources.GetString("lbPlcNo.AccessibleDescription");
            this.lbPlcNo.AccessibleName = resources.GetString("lbPlcNo.AccessibleName");
            this.lbPlcNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbPlcNo.Anchor")));
            this.lbPlcNo.AutoSize = ((bool)(resources.GetObject("lbPlcNo.AutoSize")));
            this.lbPlcNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbPlcNo.Dock")));
            this.lbPlcNo.Enabled = ((bool)(resources.GetObject("lbPlcNo.Enabled")));
            this.lbPlcNo.Font = ((System.Drawing.Font)(resources.GetObject("lbPlcNo.Font")));
            this.lbPlcNo.Image = ((System.Drawing.Image)(resources.GetObject("lbPlcNo.Image")));
            this.lbPlcNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbPlcNo.ImageAlign")));
            this.lbPlcNo.ImageIndex = ((int)(resources.GetObject("lbPlcNo.ImageIndex")));
            this.lbPlcNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbPlcNo.ImeMode")));
            this.lbPlcNo.Location = ((System.Drawing.Point)(resources.GetObject("lbPlcNo.Location")));
            this.lbPlcNo.Name = "lbPlcNo";
            this.lbPlcNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbPlcNo.RightToLeft")));
            this.lbPlcNo.Size = ((System.Drawing.Size)(resources.GetObject("lbPlcNo.Size")));
            this.lbPlcNo.TabIndex = ((int)(resources.GetObject("lbPlcNo.TabIndex")));
            this.lbPlcNo.Text = resources.GetString("lbPlcNo.Text");
            this.lbPlcNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbPlcNo.TextAlign")));
            this.lbPlcNo.Visible = ((bool)(resources.GetObject("lbPlcNo.Visible")));
            // 
            // udDestPortNo
            // 
            this.udDestPortNo.AccessibleDescription = resources.GetString("udDestPortNo.AccessibleDescription");
            this.udDestPortNo.AccessibleName = resources.GetString("udDestPortNo.AccessibleName");
            this.udDestPortNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udDestPortNo.Anchor")));
            this.udDestPortNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udDestPortNo.Dock")));
            this.udDestPortNo.Enabled = ((bool)(resources.GetObject("udDestPortNo.Enabled")));
            this.udDestPortNo.Font = ((System.Drawing.Font)(resources.GetObject("udDestPortNo.Font")));
            this.udDestPortNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udDestPortNo.ImeMode")));
            this.udDestPortNo.Location = ((System.Drawing.Point)(resources.GetObject("udDestPortNo.Location")));
            this.udDestPortNo.Maximum = new System.Decimal(new int[] {
																		 65535,
																		 0,
																		 0,
																		 0});
            this.udDestPortNo.Minimum = new System.Decimal(new int[] {
																		 1024,
																		 0,
																		 0,
																		 0});
            this.udDestPortNo.Name = "udDestPortNo";
            this.udDestPortNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udDestPortNo.RightToLeft")));
            this.udDestPortNo.Size = ((System.Drawing.Size)(resources.GetObject("udDestPortNo.Size")));
            this.udDestPortNo.TabIndex = ((int)(resources.GetObject("udDestPortNo.TabIndex")));
            this.udDestPortNo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udDestPortNo.TextAlign")));
            this.udDestPortNo.ThousandsSeparator = ((bool)(resources.GetObject("udDestPortNo.ThousandsSeparator")));
            this.udDestPortNo.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udDestPortNo.UpDownAlign")));
            this.udDestPortNo.Value = new System.Decimal(new int[] {
																	   1024,
																	   0,
																	   0,
																	   0});
            this.udDestPortNo.Visible = ((bool)(resources.GetObject("udDestPortNo.Visible")));
            // 
            // lbDestPortNo
            // 
            this.lbDestPortNo.AccessibleDescription = resources.GetString("lbDestPortNo.AccessibleDescription");
            this.lbDestPortNo.AccessibleName = resources.GetString("lbDestPortNo.AccessibleName");
            this.lbDestPortNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDestPortNo.Anchor")));
            this.lbDestPortNo.AutoSize = ((bool)(resources.GetObject("lbDestPortNo.AutoSize")));
            this.lbDestPortNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDestPortNo.Dock")));
            this.lbDestPortNo.Enabled = ((bool)(resources.GetObject("lbDestPortNo.Enabled")));
            this.lbDestPortNo.Font = ((System.Drawing.Font)(resources.GetObject("lbDestPortNo.Font")));
            this.lbDestPortNo.Image = ((System.Drawing.Image)(resources.GetObject("lbDestPortNo.Image")));
            this.lbDestPortNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestPortNo.ImageAlign")));
            this.lbDestPortNo.ImageIndex = ((int)(resources.GetObject("lbDestPortNo.ImageIndex")));
            this.lbDestPortNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDestPortNo.ImeMode")));
            this.lbDestPortNo.Location = ((System.Drawing.Point)(resources.GetObject("lbDestPortNo.Location")));
            this.lbDestPortNo.Name = "lbDestPortNo";
            this.lbDestPortNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDestPortNo.RightToLeft")));
            this.lbDestPortNo.Size = ((System.Drawing.Size)(resources.GetObject("lbDestPortNo.Size")));
            this.lbDestPortNo.TabIndex = ((int)(resources.GetObject("lbDestPortNo.TabIndex")));
            this.lbDestPortNo.Text = resources.GetString("lbDestPortNo.Text");
            this.lbDestPortNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestPortNo.TextAlign")));
            this.lbDestPortNo.Visible = ((bool)(resources.GetObject("lbDestPortNo.Visible")));
            // 
            // lbDestIpAddress
            // 
            this.lbDestIpAddress.AccessibleDescription = resources.GetString("lbDestIpAddress.AccessibleDescription");
            this.lbDestIpAddress.AccessibleName = resources.GetString("lbDestIpAddress.AccessibleName");
            this.lbDestIpAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDestIpAddress.Anchor")));
            this.lbDestIpAddress.AutoSize = ((bool)(resources.GetObject("lbDestIpAddress.AutoSize")));
            this.lbDestIpAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDestIpAddress.Dock")));
            this.lbDestIpAddress.Enabled = ((bool)(resources.GetObject("lbDestIpAddress.Enabled")));
            this.lbDestIpAddress.Font = ((System.Drawing.Font)(resources.GetObject("lbDestIpAddress.Font")));
            this.lbDestIpAddress.Image = ((System.Drawing.Image)(resources.GetObject("lbDestIpAddress.Image")));
            this.lbDestIpAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestIpAddress.ImageAlign")));
            this.lbDestIpAddress.ImageIndex = ((int)(resources.GetObject("lbDestIpAddress.ImageIndex")));
            this.lbDestIpAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDestIpAddress.ImeMode")));
            this.lbDestIpAddress.Location = ((System.Drawing.Point)(resources.GetObject("lbDestIpAddress.Location")));
            this.lbDestIpAddress.Name = "lbDestIpAddress";
            this.lbDestIpAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDestIpAddress.RightToLeft")));
            this.lbDestIpAddress.Size = ((System.Drawing.Size)(resources.GetObject("lbDestIpAddress.Size")));
            this.lbDestIpAddress.TabIndex = ((int)(resources.GetObject("lbDestIpAddress.TabIndex")));
            this.lbDestIpAddress.Text = resources.GetString("lbDestIpAddress.Text");
            this.lbDestIpAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestIpAddress.TextAlign")));
            this.lbDestIpAddress.Visible = ((bool)(resources.GetObject("lbDestIpAddress.Visible")));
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
            // ipControl
            // 
            this.ipControl.AccessibleDescription = resources.GetString("ipControl.AccessibleDescription");
            this.ipControl.AccessibleName = resources.GetString("ipControl.AccessibleName");
            this.ipControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ipControl.Anchor")));
            this.ipControl.AutoScroll = ((bool)(resources.GetObject("ipControl.AutoScroll")));
            this.ipControl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ipControl.AutoScrollMargin")));
            this.ipControl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ipControl.AutoScrollMinSize")));
            this.ipControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ipControl.BackgroundImage")));
            this.ipControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ipControl.Dock")));
            this.ipControl.Enabled = ((bool)(resources.GetObject("ipControl.Enabled")));
            this.ipControl.Font = ((System.Drawing.Font)(resources.GetObject("ipControl.Font")));
            this.ipControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ipControl.ImeMode")));
            this.ipControl.Location = ((System.Drawing.Point)(resources.GetObject("ipControl.Location")));
            this.ipControl.Name = "ipControl";
            this.ipControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ipControl.RightToLeft")));
            this.ipControl.Size = ((System.Drawing.Size)(resources.GetObject("ipControl.Size")));
            this.ipControl.TabIndex = ((int)(resources.GetObject("ipControl.TabIndex")));
            this.ipControl.Visible = ((bool)(resources.GetObject("ipControl.Visible")));
            // 
            // MachineLANControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.ipControl);
            this.Controls.Add(this.udPlcNo);
            this.Controls.Add(this.lbPlcNo);
            this.Controls.Add(this.udDestPortNo);
            this.Controls.Add(this.lbDestPortNo);
            this.Controls.Add(this.lbDestIpAddress);
            this.Controls.Add(this.bnDefault);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "MachineLANControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            ((System.ComponentModel.ISupportInitialize)(this.udPlcNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDestPortNo)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// ダイアログの各コントロールをメンバ変数と結び付けます。
        /// </summary>
        /// <param name="bSave">true：初期値設定　false：データ取得</param>
        /// <returns>0	正常終了</returns>
        public override uint DoDataExchange( bool bSave )
        {
            // Every setter checks and reverts its own field before its DDX_Text call. The method
            // returns 0 whatever the checks find.
            this.SetDestIpAddress( bSave );
            this.SetDestPortNo( bSave );
            this.SetPlcNo( bSave );

            return 0;
        }

        /// <summary>
        /// 送信先IPアドレスの取得を行う
        /// </summary>
        /// <param name="bSave">初期値設定：true データ取得：false</param>
        private void SetDestIpAddress( bool bSave )
        {
            this.DDX_Text(
                bSave,
                this.ipControl,
                string.Format("[node],{0}", "ipaddress") );
        }

        /// <summary>
        /// 送信先ポート番号データの取得を行う
        /// </summary>
        /// <param name="bSave">初期値設定：true データ取得：false</param>
        private void SetDestPortNo( bool bSave )
        {
            // データのチェック
            ulong ulTmpVal;
            if ( this.udDestPortNo.Text.Length <= 5 && ulong.TryParse( this.udDestPortNo.Text, out ulTmpVal ) )
            {
                // At most five digits always fits in a ulong. Empty or non-digit text reverts
                // below.
                // The range is enforced only when bSave is true. With false the text is passed on
                // unchecked.
                if ( bSave == true )
                {
                    // The bounds match the spinner's Minimum and Maximum. For example, text "80"
                    // parses but is below 1024, so it is replaced by the old value.
                    if ( ulTmpVal < 1024 || 65535 < ulTmpVal )
                    {
                        // Text and Value are both assigned so the shown text and the numeric value
                        // agree before DDX_Text reads the control.
                        this.udDestPortNo.Text = decDestPortNoOldVal.ToString();
                        this.udDestPortNo.Value = decDestPortNoOldVal;
                    }
                }
            }
            else
            {
                // Text longer than five characters cannot be in the port range, and text that is
                // no number has no port, so it reverts whether or not bSave is set.
                this.udDestPortNo.Text = decDestPortNoOldVal.ToString();
                this.udDestPortNo.Value = decDestPortNoOldVal;
            }
            
            // 値の取得
            this.DDX_Text(
                bSave,
                this.udDestPortNo,
                string.Format("[node],{0}", "portno") );

            // 古い値の設定
            decDestPortNoOldVal = this.udDestPortNo.Value;
        }

        /// <summary>
        /// PLCNo.データの取得を行う
        /// </summary>
        /// <param name="bSave">初期値設定：true データ取得：false</param>
        private void SetPlcNo( bool bSave )
        {
            // データのチェック
            uint uiTmpVal;
            // Up to three digits parse to 0 through 999, and empty or non-digit text fails
            // TryParse and falls to the else branch.
            if ( this.udPlcNo.Text.Length <= 3 && uint.TryParse( this.udPlcNo.Text, out uiTmpVal ) )
            {
                if ( bSave == true )
                {
                    // With bSave true, "100" reverts to the old value, while "64" and "255" pass.
                    if ( uiTmpVal < PLCNO_SPIN_RANGE_MIN 
                     || ( PLCNO_SPIN_RANGE_MAX < uiTmpVal && uiTmpVal != PLCNO_SPIN_RANGE_EXCEPT ))
                    {
                        this.udPlcNo.Text = decPlcNoOldVal.ToString();
                        this.udPlcNo.Value = decPlcNoOldVal;
                    }
                }
            }
            else
            {
                // Text that is too long or not a number reverts whether or not bSave is set.
                this.udPlcNo.Text = decPlcNoOldVal.ToString();
                this.udPlcNo.Value = decPlcNoOldVal;
            }

            // 値の取得
            this.DDX_Text(
                bSave,
                this.udPlcNo,
                string.Format("[node],{0}", "pcno") );

            // 古い値の設定
            decPlcNoOldVal = this.udPlcNo.Value;
        }

        /// <summary>
        /// Only digits, '.' and backspace (character 8) get through. Every other key is marked
        /// Handled, so it never reaches the text.
        /// </summary>
        private void txDestIpAddress_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if ((e.KeyChar != '.') && (e.KeyChar != 8))
                {
                    e.Handled = true;
                }
            }
        }

        private void udPlcNo_ValueChanged(object sender, System.EventArgs e)
        {            
            // 64(0x40)より大きく、255（0xff)より小さい値が入力された場合
            // 入力より上の場合は255（0xff）,入力より下の場合は64（0x40)になるようにする
            // Empty text gives 0 and no jump.
            uint uiTmpVal;
            uint.TryParse( this.udPlcNo.Text, out uiTmpVal );
            // This relies on the text still showing the previous number while Value already holds
            // the new one. Stepping up from 64 gives Value 65 and text 64, so 64 <= 64 < 255 and
            // 64 < 65, and the value jumps to 255.
            if ( PLCNO_SPIN_RANGE_MAX <= uiTmpVal && uiTmpVal < PLCNO_SPIN_RANGE_EXCEPT && uiTmpVal < this.udPlcNo.Value )
            {
                udPlcNo.Value = PLCNO_SPIN_RANGE_EXCEPT;
            }
            else if ( PLCNO_SPIN_RANGE_MAX < uiTmpVal && uiTmpVal <= PLCNO_SPIN_RANGE_EXCEPT && uiTmpVal > this.udPlcNo.Value )
            {
                udPlcNo.Value = PLCNO_SPIN_RANGE_MAX;
            }
        }


        /// <summary>
        /// Defaultボタン押下イベント
        /// デフォルト値を表示する 
        /// </summary>
        /// <param name="sender">非使用</param>
        /// <param name="e">非使用</param>
        private void bnDefault_Click(object sender, System.EventArgs e)
        {
            this.SetDefaultValue(true);
        }

        /// <summary> 
        /// NumericUpDownのTextをKillFcousにより値を補完します
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <returns>処理が行われたかどうか</returns>
        public override bool EventLeaveSpin(object sender)
        {
            // 制御イベントが存在しない場合、処理を行わない  
            if (sender != udPlcNo || m_Event[sender] == null)
            {
                // Other spinners, and udPlcNo when it has no m_Event entry, get the base class
                // handling.
                return base.EventLeaveSpin(sender);
            }

            // フラグ  
            bool bRangeError = false;

            Control ctrl = sender as Control;
            try
            {
                // decimal.Parse throws on empty or non-numeric text, and the catch below counts
                // that as a range error.
                decimal val = decimal.Parse(ctrl.Text);
                // For example, 100 and -1 are errors, while 0, 64 and 255 are accepted.
                if (val < PLCNO_SPIN_RANGE_MIN ||  PLCNO_SPIN_RANGE_MAX < val)
                {
                    if (val != PLCNO_SPIN_RANGE_EXCEPT)
                    {
                        bRangeError = true;
                    }
                }
            }
            catch
            {
                bRangeError = true;
            }

            // エラーレンジが入力された場合  
            if (bRangeError)
            {
                // エラーを表示  
                try
                {
                    string strRange = GetRangeFormat();
                    string strPar1 = PLCNO_SPIN_RANGE_MIN.ToString();
                    string strPar2 = PLCNO_SPIN_RANGE_MAX.ToString();
                    string strPar3 = PLCNO_SPIN_RANGE_EXCEPT.ToString();
                    // The range format gets 0 and 64, then ", 255" is appended so the message
                    // lists the one allowed value outside the range.
                    string strError = String.Format(strRange, strPar1, strPar2) + ", " + strPar3;
                    ShowRangeError(strError);
                }
                catch
                {
                }
                // 最後の値を表示  
                finally
                {
                    // Because it sits in finally, this DDX_Text call with false runs even when
                    // building or showing the message throws, so the bad text is always replaced
                    // by the entry stored under the m_Event key.
                    DDX_Text(false, ctrl, m_Event[sender].ToString());
                }
            }

            // フラグを返す  
            return !bRangeError;
        }
    }
}
