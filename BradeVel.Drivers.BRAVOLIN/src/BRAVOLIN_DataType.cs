/*
 * Edits one structure data type in a modal form whose members live only in a ListView until OK.
 * Like the array dialog, the caller constructs it with ADD or MODIFY, calls Initialize, sets
 * m_DataTypeIndex and then shows it. The add-member button validates the member list as it would
 * be after adding, then appends the row. OK turns the list into a flat string array of name
 * followed by member name/type pairs, checks the name with IsNameOfUsedDataType, and passes the
 * array to the VAR file's add or edit call. IsNameOfUsedDataType is also used by the array dialog.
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
	/// 構造体データ型の追加・編集ダイアログ。OK で VAR ファイルの AddDataType / EditDataType に渡し、
	/// 追加したデータ型のIDを m_DataTypeIndex に、変更の有無を m_DataTypeModified に返す。
	/// </summary>
	public class BRAVOLIN_DataType : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbName;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.ListView lvMembers;
		private System.Windows.Forms.ColumnHeader chMemberName;
		private System.Windows.Forms.ColumnHeader chMemberType;
		private System.Windows.Forms.Label lbMemberName;
		private System.Windows.Forms.TextBox tbMemberName;
		private System.Windows.Forms.Label lbMemberType;
		private System.Windows.Forms.ComboBox cbMemberType;
		private System.Windows.Forms.Button btAddMember;
		private System.Windows.Forms.Button btDeleteMember;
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
		/// Fixed at construction; decides in Load whether to read the stored members and in OK
		/// whether to add or edit.
		/// </summary>
		private BRAVOLIN_VARFile.DATA_TYPE_EDITOR_MODE m_Mode;
		private BRAVOLIN_VARFile m_VARFile;
		/// <summary>
		/// Passed only to IsNameOfUsedDataType so types used by variables count as in use.
		/// </summary>
		private VAREntry[] m_VAREntryList;
		private ResourceManager m_rmString;

		public BRAVOLIN_DataType(BRAVOLIN_VARFile.DATA_TYPE_EDITOR_MODE Mode)
		{
			InitializeComponent();
			m_Mode = Mode;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BRAVOLIN_DataType));
			this.lbName = new System.Windows.Forms.Label();
			this.tbName = new System.Windows.Forms.TextBox();
			this.lvMembers = new System.Windows.Forms.ListView();
			this.chMemberName = new System.Windows.Forms.ColumnHeader();
			this.chMemberType = new System.Windows.Forms.ColumnHeader();
			this.lbMemberName = new System.Windows.Forms.Label();
			this.tbMemberName = new System.Windows.Forms.TextBox();
			this.lbMemberType = new System.Windows.Forms.Label();
			this.cbMemberType = new System.Windows.Forms.ComboBox();
			this.btAddMember = new System.Windows.Forms.Button();
			this.btDeleteMember = new System.Windows.Forms.Button();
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
			// lvMembers
			// 
			this.lvMembers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.chMemberName,
																						this.chMemberType});
			this.lvMembers.FullRowSelect = true;
			this.lvMembers.HideSelection = false;
			this.lvMembers.Location = ((System.Drawing.Point)(resources.GetObject("lvMembers.Location")));
			this.lvMembers.Name = "lvMembers";
			this.lvMembers.Size = ((System.Drawing.Size)(resources.GetObject("lvMembers.Size")));
			this.lvMembers.TabIndex = ((int)(resources.GetObject("lvMembers.TabIndex")));
			this.lvMembers.View = System.Windows.Forms.View.Details;
			// 
			// chMemberName
			// 
			this.chMemberName.Text = resources.GetString("chMemberName.Text");
			this.chMemberName.Width = ((int)(resources.GetObject("chMemberName.Width")));
			// 
			// chMemberType
			// 
			this.chMemberType.Text = resources.GetString("chMemberType.Text");
			this.chMemberType.Width = ((int)(resources.GetObject("chMemberType.Width")));
			// 
			// lbMemberName
			// 
			this.lbMemberName.Location = ((System.Drawing.Point)(resources.GetObject("lbMemberName.Location")));
			this.lbMemberName.Name = "lbMemberName";
			this.lbMemberName.Size = ((System.Drawing.Size)(resources.GetObject("lbMemberName.Size")));
			this.lbMemberName.TabIndex = ((int)(resources.GetObject("lbMemberName.TabIndex")));
			this.lbMemberName.Text = resources.GetString("lbMemberName.Text");
			this.lbMemberName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbMemberName.TextAlign")));
			// 
			// tbMemberName
			// 
			this.tbMemberName.Location = ((System.Drawing.Point)(resources.GetObject("tbMemberName.Location")));
			this.tbMemberName.MaxLength = ((int)(resources.GetObject("tbMemberName.MaxLength")));
			this.tbMemberName.Name = "tbMemberName";
			this.tbMemberName.Size = ((System.Drawing.Size)(resources.GetObject("tbMemberName.Size")));
			this.tbMemberName.TabIndex = ((int)(resources.GetObject("tbMemberName.TabIndex")));
			// 
			// lbMemberType
			// 
			this.lbMemberType.Location = ((System.Drawing.Point)(resources.GetObject("lbMemberType.Location")));
			this.lbMemberType.Name = "lbMemberType";
			this.lbMemberType.Size = ((System.Drawing.Size)(resources.GetObject("lbMemberType.Size")));
			this.lbMemberType.TabIndex = ((int)(resources.GetObject("lbMemberType.TabIndex")));
			this.lbMemberType.Text = resources.GetString("lbMemberType.Text");
			this.lbMemberType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbMemberType.TextAlign")));
			// 
			// cbMemberType
			// 
			this.cbMemberType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMemberType.Location = ((System.Drawing.Point)(resources.GetObject("cbMemberType.Location")));
			this.cbMemberType.MaxDropDownItems = ((int)(resources.GetObject("cbMemberType.MaxDropDownItems")));
			this.cbMemberType.Name = "cbMemberType";
			this.cbMemberType.Size = ((System.Drawing.Size)(resources.GetObject("cbMemberType.Size")));
			this.cbMemberType.TabIndex = ((int)(resources.GetObject("cbMemberType.TabIndex")));
			// 
			// btAddMember
			// 
			this.btAddMember.Location = ((System.Drawing.Point)(resources.GetObject("btAddMember.Location")));
			this.btAddMember.Name = "btAddMember";
			this.btAddMember.Size = ((System.Drawing.Size)(resources.GetObject("btAddMember.Size")));
			this.btAddMember.TabIndex = ((int)(resources.GetObject("btAddMember.TabIndex")));
			this.btAddMember.Text = resources.GetString("btAddMember.Text");
			this.btAddMember.Click += new System.EventHandler(this.btAddMember_Click);
			// 
			// btDeleteMember
			// 
			this.btDeleteMember.Location = ((System.Drawing.Point)(resources.GetObject("btDeleteMember.Location")));
			this.btDeleteMember.Name = "btDeleteMember";
			this.btDeleteMember.Size = ((System.Drawing.Size)(resources.GetObject("btDeleteMember.Size")));
			this.btDeleteMember.TabIndex = ((int)(resources.GetObject("btDeleteMember.TabIndex")));
			this.btDeleteMember.Text = resources.GetString("btDeleteMember.Text");
			this.btDeleteMember.Click += new System.EventHandler(this.btDeleteMember_Click);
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
			// BRAVOLIN_DataType
			// 
			this.CancelButton = this.btCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.ControlBox = false;
			this.Controls.Add(this.lbName);
			this.Controls.Add(this.tbName);
			this.Controls.Add(this.lvMembers);
			this.Controls.Add(this.lbMemberName);
			this.Controls.Add(this.tbMemberName);
			this.Controls.Add(this.lbMemberType);
			this.Controls.Add(this.cbMemberType);
			this.Controls.Add(this.btAddMember);
			this.Controls.Add(this.btDeleteMember);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.btCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "BRAVOLIN_DataType";
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.BRAVOLIN_DataType_Load);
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

			tbName.Enabled = bEnableEdit;
			// Member name, type and both member buttons are disabled together, so in read-only
			// mode the member list cannot change.
			tbMemberName.Enabled = bEnableEdit;
			cbMemberType.Enabled = bEnableEdit;
			btAddMember.Enabled = bEnableEdit;
			btDeleteMember.Enabled = bEnableEdit;

			// 参照モードではOKを隠し、閉じるだけにする
			if (!bEnableEdit)
			{
				this.Text += string.Format(" - {0}", m_rmString.GetString("VAR_EDIT_VIEW"));
				btOK.Enabled = false;
				btOK.Visible = false;
				btCancel.Text = m_rmString.GetString("VAR_TITLE_CLOSE");
			}
		}

		private void BRAVOLIN_DataType_Load(object sender, System.EventArgs e)
		{
			// 呼出し側は表示前に m_DataTypeIndex を設定する。自分自身はメンバーの型にできない
			for (int i = 0; i < m_VARFile.m_DataTypeCount; i++)
			{
				// The type being edited is left out so a structure cannot contain itself; with -1
				// when adding, nothing is skipped.
				if (i != m_DataTypeIndex)
				{
					cbMemberType.Items.Add(m_VARFile.m_stDataTypeList[i].m_strName);
				}
			}
			// Default member type is the entry whose position equals the INT ID; positions equal
			// IDs for all types before the skipped one.
			cbMemberType.SelectedIndex = (int)VARDataType.VARDataTypeID.INT;

			if (m_Mode == BRAVOLIN_VARFile.DATA_TYPE_EDITOR_MODE.MODIFY)
			{
				VARDataType stDataType = m_VARFile.m_stDataTypeList[m_DataTypeIndex];
				tbName.Text = stDataType.m_strName;
				// For a structure m_sSubItemsInfo is the member count, whereas the array dialog
				// reads the same field as the start index.
				for (int i = 0; i < stDataType.m_sSubItemsInfo; i++)
				{
					// Each member's type ID indexes the full type list, so its name is shown
					// rather than a position in the filtered combo.
					AddMemberItem(stDataType.m_stSubItems[i].m_strName,
						m_VARFile.m_stDataTypeList[stDataType.m_stSubItems[i].m_usDataType].m_strName);
				}
			}
		}

		private void AddMemberItem(string strName, string strType)
		{
			ListViewItem item = new ListViewItem(strName);
			item.SubItems.Add(strType);
			lvMembers.Items.Add(item);
		}

		/// <summary>
		/// 名前の後にメンバーの名前と型を交互に並べた配列（VARファイルの構造体の形式）
		/// </summary>
		private string[] GetDataTypeInfo(string strMemberName, string strMemberType)
		{
			// With a candidate member the array holds one extra pair: two listed members plus one
			// new gives iCount 3, length 1 + 3 * 2 = 7, the listed pairs at 1..4 and the new pair
			// at 5 and 6.
			int iCount = lvMembers.Items.Count + (strMemberName == null ? 0 : 1);
			string[] strDataType = new string[1 + iCount * 2];
			strDataType[0] = tbName.Text;
			for (int i = 0; i < lvMembers.Items.Count; i++)
			{
				strDataType[i * 2 + 1] = lvMembers.Items[i].Text;
				strDataType[i * 2 + 2] = lvMembers.Items[i].SubItems[1].Text;
			}
			// Null marks "no candidate"; OK passes null so only the listed members are sent.
			if (strMemberName != null)
			{
				strDataType[iCount * 2 - 1] = strMemberName;
				strDataType[iCount * 2] = strMemberType;
			}
			return strDataType;
		}

		private void btAddMember_Click(object sender, System.EventArgs e)
		{
			// 追加後のメンバー一覧でチェックする（名前の書式・重複・型・再帰・STRING）
			string strError;
			// The candidate is checked together with every member already listed, so a duplicate
			// name is caught before the row is added.
			if (!m_VARFile.ValidateStructSubItemInfo(GetDataTypeInfo(tbMemberName.Text, cbMemberType.Text), true, out strError))
			{
				tbMemberName.Focus();
				tbMemberName.SelectAll();
				return;
			}
			// Rows are added only after validation passes, so the list holds members that passed
			// the check as they were added.
			AddMemberItem(tbMemberName.Text, cbMemberType.Text);
			tbMemberName.Text = "";
			tbMemberName.Focus();
		}

		private void btDeleteMember_Click(object sender, System.EventArgs e)
		{
			// Walks from the last selected index down, so each removal leaves the lower indices
			// still to be visited unchanged.
			for (int i = lvMembers.SelectedIndices.Count - 1; i >= 0; i--)
			{
				lvMembers.Items.RemoveAt(lvMembers.SelectedIndices[i]);
			}
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			// Packs the list as it stands; nothing stops OK with zero members, and the VAR file
			// call decides whether that is accepted.
			string[] strDataType = GetDataTypeInfo(null, null);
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
				// False selects the structure form of the call; the array dialog passes true with
				// its four-string layout.
				bResult = m_VARFile.AddDataType(false, strDataType, out bModified, out iNewIndex);
				if (bResult)
				{
					m_DataTypeIndex = iNewIndex;
				}
			}
			else
			{
				bResult = m_VARFile.EditDataType(false, strDataType, m_DataTypeIndex, out bModified);
			}

			// エラーはVARファイルが表示済み。ダイアログは開いたまま
			if (!bResult)
			{
				// The form stays open on failure so the user can fix the members or name.
				return;
			}
			m_DataTypeModified = bModified;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// strName が、iSelfIndex 以外の、標準データ型または変数・他のデータ型が使っているデータ型の
		/// 名前なら、メッセージを出して true を返す（そのデータ型を上書きさせない）。
		/// </summary>
		internal static bool IsNameOfUsedDataType(Form owner, BRAVOLIN_VARFile VARFile, VAREntry[] VAREntryList,
			string strName, int iSelfIndex, ResourceManager rmString)
		{
			// A name not yet in the table cannot overwrite anything, so it is accepted here.
			if (!VARFile.m_TblDataTypes.ContainsKey(strName))
			{
				return false;
			}
			int iIndex = (int)VARFile.m_TblDataTypes[strName];
			// Keeping the type's own name while editing is allowed.
			if (iIndex == iSelfIndex)
			{
				return false;
			}

			// Standard types, IDs below m_StandardDataTypesCount, always count as in use.
			bool bUsed = (iIndex < VARFile.m_StandardDataTypesCount);
			foreach (VAREntry stVAREntry in VAREntryList)
			{
				// Uses |= and keeps scanning instead of stopping at the first match; the result is
				// the same either way.
				bUsed |= (stVAREntry.m_usDataType == iIndex);
			}
			for (int i = VARFile.m_StandardDataTypesCount; i < VARFile.m_DataTypeCount; i++)
			{
				VARDataType stDataType = VARFile.m_stDataTypeList[i];
				// A nonzero array size marks an array type, checked through its element type;
				// other types are checked member by member.
				if (stDataType.m_usArraySize > 0)
				{
					bUsed |= (stDataType.m_usArrayType == iIndex);
				}
				else
				{
					for (int j = 0; j < stDataType.m_sSubItemsInfo; j++)
					{
						bUsed |= (stDataType.m_stSubItems[j].m_usDataType == iIndex);
					}
				}
			}

			if (bUsed)
			{
				// The message is shown here, so callers only need to refocus the name box when
				// true comes back.
				MessageBox.Show(owner, strName + ":" + rmString.GetString("VAR_ERROR_LOG_USED_DATA"),
					rmString.GetString("VAR_TITLE_STRUCTURE_ERROR"),
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			return bUsed;
		}
	}
}
