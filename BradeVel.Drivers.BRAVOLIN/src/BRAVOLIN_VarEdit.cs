/*
 * Edits one variable entry in a modal form. The caller fills m_stVAREntry and m_strDataTypes, then
 * calls Initialize, which copies them into the controls and turns the stored device fields into
 * address text through the EXT file. OK checks the name's format and its uniqueness in the list
 * given to the constructor, parses the address back into device type, address and bit position,
 * stores the lengths of name and comment, and writes the result to m_stVAREntry. BOOL variables
 * use a bit address, all other types a word address, both when shown and when parsed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.BRAVOLIN
{
	/// <summary>
	/// 変数の編集ダイアログ。呼出し側が m_stVAREntry と m_strDataTypes を設定して Initialize を呼ぶ。
	/// OK で閉じたときだけ、m_stVAREntry に名前・データ型・アドレス・コメントが入っている。
	/// </summary>
	public class BRAVOLIN_VarEdit : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbVarName;
		private System.Windows.Forms.TextBox tbVarName;
		private System.Windows.Forms.Label lbDataType;
		private System.Windows.Forms.ComboBox cbDataType;
		private System.Windows.Forms.Label lbAddress;
		private System.Windows.Forms.TextBox tbAddress;
		private System.Windows.Forms.Label lbComment;
		private System.Windows.Forms.TextBox tbComment;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 編集する変数
		/// </summary>
		public VAREntry m_stVAREntry;

		/// <summary>
		/// データ型名の一覧（インデックスがデータ型ID）
		/// </summary>
		public string[] m_strDataTypes;

		/// <summary>
		/// Used only in OK to look for another variable with the same name.
		/// </summary>
		private BRAVOLIN_VarEntryList m_VarEntryList;
		private BRAVOLIN_EXTFile m_EXTFile;
		/// <summary>
		/// Passed with every address conversion so the EXT file parses and formats for this model.
		/// </summary>
		private ushort m_usModel;
		private ResourceManager m_rmString;

		public BRAVOLIN_VarEdit(BRAVOLIN_VarEntryList VarEntryList)
		{
			InitializeComponent();
			// 変数名の重複は呼出し元の一覧で調べる
			m_VarEntryList = VarEntryList;
			string strResourceName = string.Format("{0}.String", GetType().Namespace);
			m_rmString = new ResourceManager(strResourceName, Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BRAVOLIN_VarEdit));
			this.lbVarName = new System.Windows.Forms.Label();
			this.tbVarName = new System.Windows.Forms.TextBox();
			this.lbDataType = new System.Windows.Forms.Label();
			this.cbDataType = new System.Windows.Forms.ComboBox();
			this.lbAddress = new System.Windows.Forms.Label();
			this.tbAddress = new System.Windows.Forms.TextBox();
			this.lbComment = new System.Windows.Forms.Label();
			this.tbComment = new System.Windows.Forms.TextBox();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbVarName
			// 
			this.lbVarName.Location = ((System.Drawing.Point)(resources.GetObject("lbVarName.Location")));
			this.lbVarName.Name = "lbVarName";
			this.lbVarName.Size = ((System.Drawing.Size)(resources.GetObject("lbVarName.Size")));
			this.lbVarName.TabIndex = ((int)(resources.GetObject("lbVarName.TabIndex")));
			this.lbVarName.Text = resources.GetString("lbVarName.Text");
			this.lbVarName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbVarName.TextAlign")));
			// 
			// tbVarName
			// 
			this.tbVarName.Location = ((System.Drawing.Point)(resources.GetObject("tbVarName.Location")));
			this.tbVarName.MaxLength = ((int)(resources.GetObject("tbVarName.MaxLength")));
			this.tbVarName.Name = "tbVarName";
			this.tbVarName.Size = ((System.Drawing.Size)(resources.GetObject("tbVarName.Size")));
			this.tbVarName.TabIndex = ((int)(resources.GetObject("tbVarName.TabIndex")));
			// 
			// lbDataType
			// 
			this.lbDataType.Location = ((System.Drawing.Point)(resources.GetObject("lbDataType.Location")));
			this.lbDataType.Name = "lbDataType";
			this.lbDataType.Size = ((System.Drawing.Size)(resources.GetObject("lbDataType.Size")));
			this.lbDataType.TabIndex = ((int)(resources.GetObject("lbDataType.TabIndex")));
			this.lbDataType.Text = resources.GetString("lbDataType.Text");
			this.lbDataType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDataType.TextAlign")));
			// 
			// cbDataType
			// 
			this.cbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDataType.Location = ((System.Drawing.Point)(resources.GetObject("cbDataType.Location")));
			this.cbDataType.MaxDropDownItems = ((int)(resources.GetObject("cbDataType.MaxDropDownItems")));
			this.cbDataType.Name = "cbDataType";
			this.cbDataType.Size = ((System.Drawing.Size)(resources.GetObject("cbDataType.Size")));
			this.cbDataType.TabIndex = ((int)(resources.GetObject("cbDataType.TabIndex")));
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
			// tbAddress
			// 
			this.tbAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tbAddress.Location = ((System.Drawing.Point)(resources.GetObject("tbAddress.Location")));
			this.tbAddress.MaxLength = ((int)(resources.GetObject("tbAddress.MaxLength")));
			this.tbAddress.Name = "tbAddress";
			this.tbAddress.Size = ((System.Drawing.Size)(resources.GetObject("tbAddress.Size")));
			this.tbAddress.TabIndex = ((int)(resources.GetObject("tbAddress.TabIndex")));
			// 
			// lbComment
			// 
			this.lbComment.Location = ((System.Drawing.Point)(resources.GetObject("lbComment.Location")));
			this.lbComment.Name = "lbComment";
			this.lbComment.Size = ((System.Drawing.Size)(resources.GetObject("lbComment.Size")));
			this.lbComment.TabIndex = ((int)(resources.GetObject("lbComment.TabIndex")));
			this.lbComment.Text = resources.GetString("lbComment.Text");
			this.lbComment.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbComment.TextAlign")));
			// 
			// tbComment
			// 
			this.tbComment.Location = ((System.Drawing.Point)(resources.GetObject("tbComment.Location")));
			this.tbComment.MaxLength = ((int)(resources.GetObject("tbComment.MaxLength")));
			this.tbComment.Name = "tbComment";
			this.tbComment.Size = ((System.Drawing.Size)(resources.GetObject("tbComment.Size")));
			this.tbComment.TabIndex = ((int)(resources.GetObject("tbComment.TabIndex")));
			// 
			// btOK
			// 
			this.btOK.Location = ((System.Drawing.Point)(resources.GetObject("btOK.Location")));
			this.btOK.Name = "btOK";
			this.btOK.Size = ((System.Drawing.Size)(resources.GetObject("btOK.Size")));
			this.btOK.TabIndex = ((int)(resources.GetObject("btOK.TabIndex")));
			this.btOK.Text = resources.GetString("btOK.Text");
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = ((System.Drawing.Point)(resources.GetObject("btCancel.Location")));
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = ((System.Drawing.Size)(resources.GetObject("btCancel.Size")));
			this.btCancel.TabIndex = ((int)(resources.GetObject("btCancel.TabIndex")));
			this.btCancel.Text = resources.GetString("btCancel.Text");
			// 
			// BRAVOLIN_VarEdit
			// 
			this.AcceptButton = this.btOK;
			this.CancelButton = this.btCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.ControlBox = false;
			this.Controls.Add(this.lbVarName);
			this.Controls.Add(this.tbVarName);
			this.Controls.Add(this.lbDataType);
			this.Controls.Add(this.cbDataType);
			this.Controls.Add(this.lbAddress);
			this.Controls.Add(this.tbAddress);
			this.Controls.Add(this.lbComment);
			this.Controls.Add(this.tbComment);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.btCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "BRAVOLIN_VarEdit";
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// m_stVAREntry と m_strDataTypes を画面に表示する。bEnableEdit が false なら参照のみ。
		/// </summary>
		public void Initialize(BRAVOLIN_EXTFile ExtFile, ushort usModel, bool bEnableEdit)
		{
			m_EXTFile = ExtFile;
			m_usModel = usModel;

			cbDataType.Items.Clear();
			// m_strDataTypes must be set before Initialize, because its indices become the combo
			// positions that OK saves as the type ID.
			cbDataType.Items.AddRange(m_strDataTypes);
			// A type ID outside the list leaves nothing selected rather than throwing.
			if (m_stVAREntry.m_usDataType < cbDataType.Items.Count)
			{
				cbDataType.SelectedIndex = m_stVAREntry.m_usDataType;
			}
			tbVarName.Text = m_stVAREntry.m_strVarName;
			// Needs m_EXTFile and m_usModel, which is why they are assigned first.
			tbAddress.Text = GetAddressText();
			tbComment.Text = m_stVAREntry.m_strComment;

			tbVarName.Enabled = bEnableEdit;
			cbDataType.Enabled = bEnableEdit;
			tbAddress.Enabled = bEnableEdit;
			tbComment.Enabled = bEnableEdit;

			// 参照モードではOKを隠し、閉じるだけにする
			if (!bEnableEdit)
			{
				this.Text += string.Format(" - {0}", m_rmString.GetString("VAR_EDIT_VIEW"));
				btOK.Enabled = false;
				btOK.Visible = false;
				btCancel.Text = m_rmString.GetString("VAR_TITLE_CLOSE");
			}
		}

		/// <summary>
		/// 変数のデバイス種別・アドレス・ビット位置をアドレス文字列にする（変換できなければ空）。
		/// </summary>
		private string GetAddressText()
		{
			bool bBit = (m_stVAREntry.m_usDataType == (ushort)VARDataType.VARDataTypeID.BOOL);
			// Eight-byte device item: byte 0 bit position, byte 1 bit-address flag, bytes 2 and 3
			// the device type as a little-endian ushort, bytes 4 to 7 the address.
			byte[] DeviceItem = new byte[8];
			DeviceItem[0] = m_stVAREntry.m_ucBitPosition;
			// ビット指定あり
			DeviceItem[1] = (byte)(bBit ? 1 : 0);
			BitConverter.GetBytes((ushort)m_stVAREntry.m_ucDeviceType).CopyTo(DeviceItem, 2);
			BitConverter.GetBytes(m_stVAREntry.m_ulAddress).CopyTo(DeviceItem, 4);

			string strAddress;
			// Any failure code shows an empty address instead of an error, so the dialog still
			// opens.
			if (m_EXTFile.DeviceItemToString(m_usModel, DeviceItem, out strAddress, bBit) != ERRDrv.SUCCESS)
			{
				return "";
			}
			return strAddress;
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			VAREntry stVAREntry = m_stVAREntry;
			stVAREntry.m_strVarName = tbVarName.Text;

			// 変数名の書式チェック
			if (!BRAVOLIN_VARFile.IsValidVarName(stVAREntry.m_strVarName))
			{
				ShowError(tbVarName, "VAR_MSG_ILLEGAL_VAR_NAME");
				return;
			}

			// 名前を変えたときだけ、同じワークシートに同じ名前の変数がないか調べる
			if (stVAREntry.m_strVarName != m_stVAREntry.m_strVarName
				&& m_VarEntryList.DoesVarNameExist(stVAREntry))
			{
				ShowError(tbVarName, "VAR_MSG_SAME_VAR_NAME");
				return;
			}

			// BOOLはビットアドレス、それ以外はワードアドレス
			stVAREntry.m_usDataType = (ushort)cbDataType.SelectedIndex;
			bool bBit = (stVAREntry.m_usDataType == (ushort)VARDataType.VARDataTypeID.BOOL);
			byte[] DeviceItem;
			// 変数名（コードのビット15が立つ）はI/Oアドレスではない
			if (m_EXTFile.StringToDeviceItem(m_usModel, tbAddress.Text, out DeviceItem, bBit) != ERRDrv.SUCCESS
				|| (DeviceItem[3] & 0x80) != 0)
			{
				ShowError(tbAddress, "VAR_MSG_ILLEGAL_ADDRESS");
				return;
			}
			// The cast to byte keeps only the low eight bits, so the stored device type equals
			// DeviceItem[2]; the check above has already ruled out bit 15.
			stVAREntry.m_ucDeviceType = (byte)(DeviceItem[2] + (DeviceItem[3] << 8));
			stVAREntry.m_ulAddress = BitConverter.ToUInt32(DeviceItem, 4);
			// Only the low four bits of byte 0 are kept: 0x1C gives bit position 12.
			stVAREntry.m_ucBitPosition = (byte)(DeviceItem[0] & 0x0F);

			stVAREntry.m_strComment = tbComment.Text;
			// Lengths are counted in characters of the strings, not in encoded bytes.
			stVAREntry.m_usVarNameLength = (ushort)stVAREntry.m_strVarName.Length;
			stVAREntry.m_usCommentLength = (ushort)stVAREntry.m_strComment.Length;

			// m_stVAREntry is assigned only after every check passes, and the caller should read
			// it only when the result is OK.
			m_stVAREntry = stVAREntry;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Shows the named resource message, then focuses and selects the field in error so the
		/// user can retype it at once.
		/// </summary>
		private void ShowError(TextBox tbError, string strMessage)
		{
			MessageBox.Show(this, m_rmString.GetString(strMessage),
				m_rmString.GetString("VAR_TITLE_VAR_ERROR"),
				MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			tbError.Focus();
			tbError.SelectAll();
		}
	}
}
