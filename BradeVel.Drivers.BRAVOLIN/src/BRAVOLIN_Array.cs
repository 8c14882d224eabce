/*
 * Edits one array data type in a modal form; the caller constructs it with ADD or MODIFY, calls
 * Initialize, sets m_DataTypeIndex and only then shows it. Initialize must come before showing,
 * because the Load handler reads m_VARFile. Load fills the element-type list from the VAR file
 * and, for MODIFY, fills the fields from the stored type. OK packs name, start, end and element
 * type into four strings, rejects a name held by a type in use, and passes the strings to the VAR
 * file's add or edit call; the public fields then carry the result back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

namespace BradeVel.Drivers.BRAVOLIN
{
	/// <summary>
	/// 配列データ型の追加・編集ダイアログ（ARRAY [開始..終了] OF 要素型）。OK で VAR ファイルの
	/// AddDataType / EditDataType に渡し、追加したデータ型のIDを m_DataTypeIndex に、変更の有無を
	/// m_DataTypeModified に返す。
	/// </summary>
	public class BRAVOLIN_Array : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbName;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label lbRange;
		private System.Windows.Forms.TextBox tbStart;
		private System.Windows.Forms.Label lbRangeTo;
		private System.Windows.Forms.TextBox tbEnd;
		private System.Windows.Forms.Label lbElementType;
		private System.Windows.Forms.ComboBox cbElementType;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 編集するデータ型のID（追加のときは -1、追加後は追加したID）
		/// </summary>
		public int m_DataTypeIndex = -1;

		/// <summary>
		/// データ型が変更されたか
		/// </summary>
		public bool m_DataTypeModified = false;

		/// <summary>
		/// Chosen at construction and read in both Load and OK, so one instance either adds or
		/// modifies and cannot switch.
		/// </summary>
		private BRAVOLIN_VARFile.DATA_TYPE_EDITOR_MODE m_Mode;
		private BRAVOLIN_VARFile m_VARFile;
		/// <summary>
		/// Only passed on to IsNameOfUsedDataType, so variables that use a type can stop its name
		/// from being reused.
		/// </summary>
		private VAREntry[] m_VAREntryList;
		private ResourceManager m_rmString;

		public BRAVOLIN_Array(BRAVOLIN_VARFile.DATA_TYPE_EDITOR_MODE Mode)
		{
			InitializeComponent();
			m_Mode = Mode;
			// The string table is looked up as "<namespace>.String" in this assembly, so moving
			// the class to another namespace changes which resource is found.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BRAVOLIN_Array));
			this.lbName = new System.Windows.Forms.Label();
			this.tbName = new System.Windows.Forms.TextBox();
			this.lbRange = new System.Windows.Forms.Label();
			this.tbStart = new System.Windows.Forms.TextBox();
			this.lbRangeTo = new System.Windows.Forms.Label();
			this.tbEnd = new System.Windows.Forms.TextBox();
			this.lbElementType = new System.Windows.Forms.Label();
			this.cbElementType = new System.Windows.Forms.ComboBox();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbName
			// 
			this.lbName.Location = ((System.Drawing.Point)(resources.GetObject("lbName.Location")));
			this.lbName.Name = "lbName";
			this.lbName.Size = ((System.Drawing.Size)(resources.GetObject("lbName.Size")));
			this.lbName.TabIndex = ((int)(resources.GetObject("lbName.TabIndex")));
			this.lbName.Text = resources.GetString("lbName.Text");
			this.lbName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbName.TextAlign")));
			// 
			// tbName
			// 
			this.tbName.Location = ((System.Drawing.Point)(resources.GetObject("tbName.Location")));
			this.tbName.MaxLength = ((int)(resources.GetObject("tbName.MaxLength")));
			this.tbName.Name = "tbName";
			this.tbName.Size = ((System.Drawing.Size)(resources.GetObject("tbName.Size")));
			this.tbName.TabIndex = ((int)(resources.GetObject("tbName.TabIndex")));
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
			// tbStart
			// 
			this.tbStart.Location = ((System.Drawing.Point)(resources.GetObject("tbStart.Location")));
			this.tbStart.MaxLength = ((int)(resources.GetObject("tbStart.MaxLength")));
			this.tbStart.Name = "tbStart";
			this.tbStart.Size = ((System.Drawing.Size)(resources.GetObject("tbStart.Size")));
			this.tbStart.TabIndex = ((int)(resources.GetObject("tbStart.TabIndex")));
			this.tbStart.Text = resources.GetString("tbStart.Text");
			this.tbStart.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbStart.TextAlign")));
			// 
			// lbRangeTo
			// 
			this.lbRangeTo.Location = ((System.Drawing.Point)(resources.GetObject("lbRangeTo.Location")));
			this.lbRangeTo.Name = "lbRangeTo";
			this.lbRangeTo.Size = ((System.Drawing.Size)(resources.GetObject("lbRangeTo.Size")));
			this.lbRangeTo.TabIndex = ((int)(resources.GetObject("lbRangeTo.TabIndex")));
			this.lbRangeTo.Text = resources.GetString("lbRangeTo.Text");
			this.lbRangeTo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbRangeTo.TextAlign")));
			// 
			// tbEnd
			// 
			this.tbEnd.Location = ((System.Drawing.Point)(resources.GetObject("tbEnd.Location")));
			this.tbEnd.MaxLength = ((int)(resources.GetObject("tbEnd.MaxLength")));
			this.tbEnd.Name = "tbEnd";
			this.tbEnd.Size = ((System.Drawing.Size)(resources.GetObject("tbEnd.Size")));
			this.tbEnd.TabIndex = ((int)(resources.GetObject("tbEnd.TabIndex")));
			this.tbEnd.Text = resources.GetString("tbEnd.Text");
			this.tbEnd.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbEnd.TextAlign")));
			// 
			// lbElementType
			// 
			this.lbElementType.Location = ((System.Drawing.Point)(resources.GetObject("lbElementType.Location")));
			this.lbElementType.Name = "lbElementType";
			this.lbElementType.Size = ((System.Drawing.Size)(resources.GetObject("lbElementType.Size")));
			this.lbElementType.TabIndex = ((int)(resources.GetObject("lbElementType.TabIndex")));
			this.lbElementType.Text = resources.GetString("lbElementType.Text");
			this.lbElementType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbElementType.TextAlign")));
			// 
			// cbElementType
			// 
			this.cbElementType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbElementType.Location = ((System.Drawing.Point)(resources.GetObject("cbElementType.Location")));
			this.cbElementType.MaxDropDownItems = ((int)(resources.GetObject("cbElementType.MaxDropDownItems")));
			this.cbElementType.Name = "cbElementType";
			this.cbElementType.Size = ((System.Drawing.Size)(resources.GetObject("cbElementType.Size")));
			this.cbElementType.TabIndex = ((int)(resources.GetObject("cbElementType.TabIndex")));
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
			// BRAVOLIN_Array
			// 
			this.AcceptButton = this.btOK;
			this.CancelButton = this.btCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.ControlBox = false;
			this.Controls.Add(this.lbName);
			this.Controls.Add(this.tbName);
			this.Controls.Add(this.lbRange);
			this.Controls.Add(this.tbStart);
			this.Controls.Add(this.lbRangeTo);
			this.Controls.Add(this.tbEnd);
			this.Controls.Add(this.lbElementType);
			this.Controls.Add(this.cbElementType);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.btCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "BRAVOLIN_Array";
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.BRAVOLIN_Array_Load);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// bEnableEdit が false（参照モード、または使用中のデータ型）なら参照のみ。
		/// </summary>
		public void Initialize(BRAVOLIN_VARFile VARFile, VAREntry[] VAREntryList, bool bEnableEdit)
		{
			m_VARFile = VARFile;
			m_VAREntryList = VAREntryList;

			// Disabling the inputs is all that makes the dialog read-only; OK is removed below so
			// nothing can be saved.
			tbName.Enabled = bEnableEdit;
			tbStart.Enabled = bEnableEdit;
			tbEnd.Enabled = bEnableEdit;
			cbElementType.Enabled = bEnableEdit;

			// 参照モードではOKを隠し、閉じるだけにする
			if (!bEnableEdit)
			{
				this.Text += string.Format(" - {0}", m_rmString.GetString("VAR_EDIT_VIEW"));
				btOK.Enabled = false;
				btOK.Visible = false;
				btCancel.Text = m_rmString.GetString("VAR_TITLE_CLOSE");
			}
		}

		private void BRAVOLIN_Array_Load(object sender, System.EventArgs e)
		{
			// 呼出し側は表示前に m_DataTypeIndex を設定する。自分自身は要素型にできない
			for (int i = 0; i < m_VARFile.m_DataTypeCount; i++)
			{
				// Leaves out the edited type so an array cannot be its own element type; when
				// adding, m_DataTypeIndex is -1, so every type is listed.
				if (i != m_DataTypeIndex)
				{
					cbElementType.Items.Add(m_VARFile.m_stDataTypeList[i].m_strName);
				}
			}
			// Picks by position, so the default is the entry whose position equals the INT type
			// ID; positions match IDs for every type listed before the skipped one.
			cbElementType.SelectedIndex = (int)VARDataType.VARDataTypeID.INT;

			if (m_Mode == BRAVOLIN_VARFile.DATA_TYPE_EDITOR_MODE.MODIFY)
			{
				// 配列では m_sSubItemsInfo が開始番号
				VARDataType stDataType = m_VARFile.m_stDataTypeList[m_DataTypeIndex];
				tbName.Text = stDataType.m_strName;
				tbStart.Text = stDataType.m_sSubItemsInfo.ToString();
				// The end index is derived from start and size: start 1 with size 10 gives 1 + 10
				// - 1 = 10.
				tbEnd.Text = (stDataType.m_sSubItemsInfo + stDataType.m_usArraySize - 1).ToString();
				// Selects by name rather than by index, because the list skips the edited type and
				// positions after it are one less than their IDs.
				cbElementType.SelectedItem = m_VARFile.m_stDataTypeList[stDataType.m_usArrayType].m_strName;
			}
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			// VARファイルの配列の形式：名前、開始、終了、要素型
			string[] strDataType = new string[] { tbName.Text, tbStart.Text.Trim(), tbEnd.Text.Trim(), cbElementType.Text };
			// Runs before the add or edit call so a type that is in use is not overwritten by
			// reusing its name.
			if (BRAVOLIN_DataType.IsNameOfUsedDataType(this, m_VARFile, m_VAREntryList, strDataType[0], m_DataTypeIndex, m_rmString))
			{
				tbName.Focus();
				tbName.SelectAll();
				return;
			}

			bool bModified;
			bool bResult;
			if (m_Mode == BRAVOLIN_VARFile.DATA_TYPE_EDITOR_MODE.ADD)
			{
				int iNewIndex;
				// The first argument is true here and false in the structure dialog; on success
				// iNewIndex is the ID given to the new type.
				bResult = m_VARFile.AddDataType(true, strDataType, out bModified, out iNewIndex);
				if (bResult)
				{
					m_DataTypeIndex = iNewIndex;
				}
			}
			else
			{
				bResult = m_VARFile.EditDataType(true, strDataType, m_DataTypeIndex, out bModified);
			}

			// エラーはVARファイルが表示済み。ダイアログは開いたまま
			if (!bResult)
			{
				// Returning without setting DialogResult keeps the dialog open so the user can
				// correct the input.
				return;
			}
			// Set only on success, so a cancelled dialog leaves m_DataTypeModified false.
			m_DataTypeModified = bModified;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
