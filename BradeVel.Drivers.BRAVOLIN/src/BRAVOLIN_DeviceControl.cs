/*
 * A WinForms editor control that lets the user choose a device address in one of two ways. In
 * direct mode the user picks a prefix from ComboDeviceType, sets a CPU or slot number in udCPUNo
 * and types the address in EditAddress through the on-screen keypad. In variable mode the user
 * picks a worksheet and a variable from a tree built from the VAR and EXT file data. Setting Group
 * fills the prefix list and m_Tbl, loads the variables, then shows one panel depending on how the
 * stored address parses. DoDataExchange(false) loads m_api["dev,address"] into the controls, and
 * DoDataExchange(true) builds an address string, checks it through StringToDeviceItem and
 * DeviceItemToString, and writes the normalized form back. m_api must be set before Group or
 * UpdateData is used.
 */
namespace BradeVel.Drivers.BRAVOLIN
{
	using System;
	using System.Runtime.InteropServices;
	using System.Collections;
	using System.Windows.Forms;
	using System.Drawing;
	using System.ComponentModel;
	using BradeVel.BaseClasses.EditDriver;
	using System.Resources;
	using System.Reflection;

	/// <summary>
	/// The Group setter must run before data exchange, because it fills the tables that both
	/// DoDataExchange paths read.
	/// </summary>
	public class BRAVOLIN_DeviceControl : DriverControl
	{
		/// <summary>
		/// Win32 beep, played whenever input is rejected.
		/// </summary>
		[DllImport("user32.dll", EntryPoint="MessageBeep")]
		static extern int MessageBeep (uint n);

		private Button btEntVar;
		public ComboBox cbVariableBit;
		private ComboBox cbWorksheet;
		private TreeView tvEntryList;
		private TextBox tbVarName;
		private RadioButton rdVariable;
		private Label lbAddressMode;
		private RadioButton rdDirectAddress;
		private Label lbSXNo;
		private NumericUpDown udCPUNo;
		private Label lbCPUNo;
		private Button BtnDot;
		private Button BtnEnt;
		private Button Btn0;
		private Button Btn3;
		private Button Btn2;
		private Button Btn1;
		private Button Btn6;
		private Button Btn5;
		private Button Btn4;
		private Button Btn9;
		private Button Btn8;
		private Button Btn7;
		private Button BtnClr;
		private Button BtnBack;
		private TextBox EditAddress;
		private ComboBox ComboDeviceType;
		private System.Windows.Forms.ToolTip ttVarInformation;
		private Panel pnlVariable;
		private Panel pnlDirect;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Maps a VAR entry's device code to its index in m_VARFile's entry list. It is filled by
		/// ControlInitializeVariable and looked up by DoDataExchangeVariable using the base address
		/// read from a parsed device item.
		/// </summary>
		public Hashtable m_TblVAREntryIndex;
		/// <summary>
		/// Maps the dotted name of every selectable leaf in tvEntryList to its TreeNode. Root
		/// leaves are keyed by the variable name, and nested leaves by TreeNode.FullPath. DrawTree
		/// rebuilds it.
		/// </summary>
		public Hashtable m_TblVARFullNames;
		/// <summary>
		/// Maps a TreeNode to its tooltip text: the data type name, followed by the variable
		/// comment for root nodes.
		/// </summary>
		public Hashtable m_TblToolTips;
		/// <summary>
		/// Maps a device base code (128 to 132, boxed as int) to the prefix string shown in
		/// ComboDeviceType. DoDataExchange reads it to turn a parsed address back into a prefix.
		/// </summary>
		public Hashtable m_Tbl;
		public BRAVOLIN_VARFile m_VARFile;
		private BRAVOLIN_EXTFile m_EXTFile;
		/// <summary>
		/// Resource manager for the "&lt;namespace&gt;.String" resources in the executing assembly.
		/// </summary>
		private ResourceManager m_LocalrmString;

		/// <summary>
		/// Creates no controls or tables. Only the string constructor runs InitializeComponent and
		/// allocates the hashtables.
		/// </summary>
		public BRAVOLIN_DeviceControl()
		{
		}

		/// <summary>
		/// Builds the controls first, then the empty lookup tables and the file objects that the
		/// Group setter fills later.
		/// </summary>
		public BRAVOLIN_DeviceControl(string strDevType)
		{
			InitializeComponent();
			m_Tbl = new Hashtable();
			// Puts the caret after any existing text, so keypad input is appended.
			EditAddress.Select(EditAddress.Text.Length, 0);
			EditAddress.Focus();
			m_TblVAREntryIndex = new Hashtable();
			m_TblVARFullNames = new Hashtable();
			m_TblToolTips = new Hashtable();
			m_EXTFile = new BRAVOLIN_EXTFile();
			m_VARFile = new BRAVOLIN_VARFile();
			
			string strMessageMgr = string.Format("{0}.String",GetType().Namespace);
			m_LocalrmString = new ResourceManager(strMessageMgr,Assembly.GetExecutingAssembly());
		}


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

		/// <summary>
		/// Returns 0xFFFFFFFF when there is no m_api. Otherwise it returns DoDataExchange's result,
		/// where 0 means success. When a save fails while the control is visible, the address text
		/// is selected and focused and a beep plays.
		/// </summary>
		override public uint UpdateData(bool bSave)
		{
			if (m_api == null)
				return 0xFFFFFFFF;
			
			uint uRet = DoDataExchange(bSave);
						
			if (uRet != 0)
			{
				if (bSave && Visible) 
				{
					EditAddress.SelectAll ();
					EditAddress.Focus ();
					MessageBeep(0);
				}
			}
			return uRet;
		}

		/// <summary>
		/// Designer layout: nearly every property comes from the resource file. Details that matter
		/// to the logic: rdDirectAddress starts checked, udCPUNo tops out at 238, and the tree's
		/// PathSeparator is "." so FullPath yields dotted names like the ones kept in
		/// m_TblVARFullNames. Both btEntVar and BtnEnt call BtnEnt_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BRAVOLIN_DeviceControl));
			this.btEntVar = new System.Windows.Forms.Button();
			this.cbVariableBit = new System.Windows.Forms.ComboBox();
			this.cbWorksheet = new System.Windows.Forms.ComboBox();
			this.tvEntryList = new System.Windows.Forms.TreeView();
			this.tbVarName = new System.Windows.Forms.TextBox();
			this.rdVariable = new System.Windows.Forms.RadioButton();
			this.lbAddressMode = new System.Windows.Forms.Label();
			this.rdDirectAddress = new System.Windows.Forms.RadioButton();
			this.lbSXNo = new System.Windows.Forms.Label();
			this.udCPUNo = new System.Windows.Forms.NumericUpDown();
			this.lbCPUNo = new System.Windows.Forms.Label();
			this.BtnDot = new System.Windows.Forms.Button();
			this.BtnEnt = new System.Windows.Forms.Button();
			this.Btn0 = new System.Windows.Forms.Button();
			this.Btn3 = new System.Windows.Forms.Button();
			this.Btn2 = new System.Windows.Forms.Button();
			this.Btn1 = new System.Windows.Forms.Button();
			this.Btn6 = new System.Windows.Forms.Button();
			this.Btn5 = new System.Windows.Forms.Button();
			this.Btn4 = new System.Windows.Forms.Button();
			this.Btn9 = new System.Windows.Forms.Button();
			this.Btn8 = new System.Windows.Forms.Button();
			this.Btn7 = new System.Windows.Forms.Button();
			this.BtnClr = new System.Windows.Forms.Button();
			this.BtnBack = new System.Windows.Forms.Button();
			this.EditAddress = new System.Windows.Forms.TextBox();
			this.ComboDeviceType = new System.Windows.Forms.ComboBox();
			this.ttVarInformation = new System.Windows.Forms.ToolTip(this.components);
			this.pnlVariable = new System.Windows.Forms.Panel();
			this.pnlDirect = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.udCPUNo)).BeginInit();
			this.pnlVariable.SuspendLayout();
			this.pnlDirect.SuspendLayout();
			this.SuspendLayout();
			// 
			// btEntVar
			// 
			this.btEntVar.AccessibleDescription = resources.GetString("btEntVar.AccessibleDescription");
			this.btEntVar.AccessibleName = resources.GetString("btEntVar.AccessibleName");
			this.btEntVar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btEntVar.Anchor")));
			this.btEntVar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btEntVar.BackgroundImage")));
			this.btEntVar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btEntVar.Dock")));
			this.btEntVar.Enabled = ((bool)(resources.GetObject("btEntVar.Enabled")));
			this.btEntVar.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btEntVar.FlatStyle")));
			this.btEntVar.Font = ((System.Drawing.Font)(resources.GetObject("btEntVar.Font")));
			this.btEntVar.Image = ((System.Drawing.Image)(resources.GetObject("btEntVar.Image")));
			this.btEntVar.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btEntVar.ImageAlign")));
			this.btEntVar.ImageIndex = ((int)(resources.GetObject("btEntVar.ImageIndex")));
			this.btEntVar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btEntVar.ImeMode")));
			this.btEntVar.Location = ((System.Drawing.Point)(resources.GetObject("btEntVar.Location")));
			this.btEntVar.Name = "btEntVar";
			this.btEntVar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btEntVar.RightToLeft")));
			this.btEntVar.Size = ((System.Drawing.Size)(resources.GetObject("btEntVar.Size")));
			this.btEntVar.TabIndex = ((int)(resources.GetObject("btEntVar.TabIndex")));
			this.btEntVar.Text = resources.GetString("btEntVar.Text");
			this.btEntVar.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btEntVar.TextAlign")));
			this.ttVarInformation.SetToolTip(this.btEntVar, resources.GetString("btEntVar.ToolTip"));
			this.btEntVar.Visible = ((bool)(resources.GetObject("btEntVar.Visible")));
			this.btEntVar.Click += new System.EventHandler(this.BtnEnt_Click);
			// 
			// cbVariableBit
			// 
			this.cbVariableBit.AccessibleDescription = resources.GetString("cbVariableBit.AccessibleDescription");
			this.cbVariableBit.AccessibleName = resources.GetString("cbVariableBit.AccessibleName");
			this.cbVariableBit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbVariableBit.Anchor")));
			this.cbVariableBit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbVariableBit.BackgroundImage")));
			this.cbVariableBit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbVariableBit.Dock")));
			this.cbVariableBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbVariableBit.Enabled = ((bool)(resources.GetObject("cbVariableBit.Enabled")));
			this.cbVariableBit.Font = ((System.Drawing.Font)(resources.GetObject("cbVariableBit.Font")));
			this.cbVariableBit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbVariableBit.ImeMode")));
			this.cbVariableBit.IntegralHeight = ((bool)(resources.GetObject("cbVariableBit.IntegralHeight")));
			this.cbVariableBit.ItemHeight = ((int)(resources.GetObject("cbVariableBit.ItemHeight")));
			this.cbVariableBit.Items.AddRange(new object[] {
															   resources.GetString("cbVariableBit.Items"),
															   resources.GetString("cbVariableBit.Items1"),
															   resources.GetString("cbVariableBit.Items2"),
															   resources.GetString("cbVariableBit.Items3"),
															   resources.GetString("cbVariableBit.Items4"),
															   resources.GetString("cbVariableBit.Items5"),
															   resources.GetString("cbVariableBit.Items6"),
															   resources.GetString("cbVariableBit.Items7"),
															   resources.GetString("cbVariableBit.Items8"),
															   resources.GetString("cbVariableBit.Items9"),
															   resources.GetString("cbVariableBit.Items10"),
															   resources.GetString("cbVariableBit.Items11"),
															   resources.GetString("cbVariableBit.Items12"),
															   resources.GetString("cbVariableBit.Items13"),
															   resources.GetString("cbVariableBit.Items14"),
															   resources.GetString("cbVariableBit.Items15")});
			this.cbVariableBit.Location = ((System.Drawing.Point)(resources.GetObject("cbVariableBit.Location")));
			this.cbVariableBit.MaxDropDownItems = ((int)(resources.GetObject("cbVariableBit.MaxDropDownItems")));
			this.cbVariableBit.MaxLength = ((int)(resources.GetObject("cbVariableBit.MaxLength")));
			this.cbVariableBit.Name = "cbVariableBit";
			this.cbVariableBit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbVariableBit.RightToLeft")));
			this.cbVariableBit.Size = ((System.Drawing.Size)(resources.GetObject("cbVariableBit.Size")));
			this.cbVariableBit.TabIndex = ((int)(resources.GetObject("cbVariableBit.TabIndex")));
			this.cbVariableBit.Text = resources.GetString("cbVariableBit.Text");
			this.ttVarInformation.SetToolTip(this.cbVariableBit, resources.GetString("cbVariableBit.ToolTip"));
			this.cbVariableBit.Visible = ((bool)(resources.GetObject("cbVariableBit.Visible")));
			// 
			// cbWorksheet
			// 
			this.cbWorksheet.AccessibleDescription = resources.GetString("cbWorksheet.AccessibleDescription");
			this.cbWorksheet.AccessibleName = resources.GetString("cbWorksheet.AccessibleName");
			this.cbWorksheet.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbWorksheet.Anchor")));
			this.cbWorksheet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbWorksheet.BackgroundImage")));
			this.cbWorksheet.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbWorksheet.Dock")));
			this.cbWorksheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbWorksheet.Enabled = ((bool)(resources.GetObject("cbWorksheet.Enabled")));
			this.cbWorksheet.Font = ((System.Drawing.Font)(resources.GetObject("cbWorksheet.Font")));
			this.cbWorksheet.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbWorksheet.ImeMode")));
			this.cbWorksheet.IntegralHeight = ((bool)(resources.GetObject("cbWorksheet.IntegralHeight")));
			this.cbWorksheet.ItemHeight = ((int)(resources.GetObject("cbWorksheet.ItemHeight")));
			this.cbWorksheet.Location = ((System.Drawing.Point)(resources.GetObject("cbWorksheet.Location")));
			this.cbWorksheet.MaxDropDownItems = ((int)(resources.GetObject("cbWorksheet.MaxDropDownItems")));
			this.cbWorksheet.MaxLength = ((int)(resources.GetObject("cbWorksheet.MaxLength")));
			this.cbWorksheet.Name = "cbWorksheet";
			this.cbWorksheet.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbWorksheet.RightToLeft")));
			this.cbWorksheet.Size = ((System.Drawing.Size)(resources.GetObject("cbWorksheet.Size")));
			this.cbWorksheet.TabIndex = ((int)(resources.GetObject("cbWorksheet.TabIndex")));
			this.cbWorksheet.Text = resources.GetString("cbWorksheet.Text");
			this.ttVarInformation.SetToolTip(this.cbWorksheet, resources.GetString("cbWorksheet.ToolTip"));
			this.cbWorksheet.Visible = ((bool)(resources.GetObject("cbWorksheet.Visible")));
			this.cbWorksheet.SelectedIndexChanged += new System.EventHandler(this.cbWorksheet_SelectedIndexChanged);
			this.cbWorksheet.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cbWorksheet_MouseMove);
			this.cbWorksheet.MouseLeave += new System.EventHandler(this.cbWorksheet_MouseLeave);
			// 
			// tvEntryList
			// 
			this.tvEntryList.AccessibleDescription = resources.GetString("tvEntryList.AccessibleDescription");
			this.tvEntryList.AccessibleName = resources.GetString("tvEntryList.AccessibleName");
			this.tvEntryList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tvEntryList.Anchor")));
			this.tvEntryList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tvEntryList.BackgroundImage")));
			this.tvEntryList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tvEntryList.Dock")));
			this.tvEntryList.Enabled = ((bool)(resources.GetObject("tvEntryList.Enabled")));
			this.tvEntryList.Font = ((System.Drawing.Font)(resources.GetObject("tvEntryList.Font")));
			this.tvEntryList.ImageIndex = ((int)(resources.GetObject("tvEntryList.ImageIndex")));
			this.tvEntryList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tvEntryList.ImeMode")));
			this.tvEntryList.Indent = ((int)(resources.GetObject("tvEntryList.Indent")));
			this.tvEntryList.ItemHeight = ((int)(resources.GetObject("tvEntryList.ItemHeight")));
			this.tvEntryList.Location = ((System.Drawing.Point)(resources.GetObject("tvEntryList.Location")));
			this.tvEntryList.Name = "tvEntryList";
			this.tvEntryList.PathSeparator = ".";
			this.tvEntryList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tvEntryList.RightToLeft")));
			this.tvEntryList.SelectedImageIndex = ((int)(resources.GetObject("tvEntryList.SelectedImageIndex")));
			this.tvEntryList.Size = ((System.Drawing.Size)(resources.GetObject("tvEntryList.Size")));
			this.tvEntryList.TabIndex = ((int)(resources.GetObject("tvEntryList.TabIndex")));
			this.tvEntryList.Text = resources.GetString("tvEntryList.Text");
			this.ttVarInformation.SetToolTip(this.tvEntryList, resources.GetString("tvEntryList.ToolTip"));
			this.tvEntryList.Visible = ((bool)(resources.GetObject("tvEntryList.Visible")));
			this.tvEntryList.DoubleClick += new System.EventHandler(this.tvEntryList_DoubleClick);
			this.tvEntryList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tvEntryList_MouseMove);
			this.tvEntryList.MouseLeave += new System.EventHandler(this.tvEntryList_MouseLeave);
			// 
			// tbVarName
			// 
			this.tbVarName.AccessibleDescription = resources.GetString("tbVarName.AccessibleDescription");
			this.tbVarName.AccessibleName = resources.GetString("tbVarName.AccessibleName");
			this.tbVarName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbVarName.Anchor")));
			this.tbVarName.AutoSize = ((bool)(resources.GetObject("tbVarName.AutoSize")));
			this.tbVarName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbVarName.BackgroundImage")));
			this.tbVarName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbVarName.Dock")));
			this.tbVarName.Enabled = ((bool)(resources.GetObject("tbVarName.Enabled")));
			this.tbVarName.Font = ((System.Drawing.Font)(resources.GetObject("tbVarName.Font")));
			this.tbVarName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbVarName.ImeMode")));
			this.tbVarName.Location = ((System.Drawing.Point)(resources.GetObject("tbVarName.Location")));
			this.tbVarName.MaxLength = ((int)(resources.GetObject("tbVarName.MaxLength")));
			this.tbVarName.Multiline = ((bool)(resources.GetObject("tbVarName.Multiline")));
			this.tbVarName.Name = "tbVarName";
			this.tbVarName.PasswordChar = ((char)(resources.GetObject("tbVarName.PasswordChar")));
			this.tbVarName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbVarName.RightToLeft")));
			this.tbVarName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbVarName.ScrollBars")));
			this.tbVarName.Size = ((System.Drawing.Size)(resources.GetObject("tbVarName.Size")));
			this.tbVarName.TabIndex = ((int)(resources.GetObject("tbVarName.TabIndex")));
			this.tbVarName.Text = resources.GetString("tbVarName.Text");
			this.tbVarName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbVarName.TextAlign")));
			this.ttVarInformation.SetToolTip(this.tbVarName, resources.GetString("tbVarName.ToolTip"));
			this.tbVarName.Visible = ((bool)(resources.GetObject("tbVarName.Visible")));
			this.tbVarName.WordWrap = ((bool)(resources.GetObject("tbVarName.WordWrap")));
			this.tbVarName.TextChanged += new System.EventHandler(this.tbVarName_TextChanged);
			// 
			// rdVariable
			// 
			this.rdVariable.AccessibleDescription = resources.GetString("rdVariable.AccessibleDescription");
			this.rdVariable.AccessibleName = resources.GetString("rdVariable.AccessibleName");
			this.rdVariable.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdVariable.Anchor")));
			this.rdVariable.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdVariable.Appearance")));
			this.rdVariable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdVariable.BackgroundImage")));
			this.rdVariable.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdVariable.CheckAlign")));
			this.rdVariable.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdVariable.Dock")));
			this.rdVariable.Enabled = ((bool)(resources.GetObject("rdVariable.Enabled")));
			this.rdVariable.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdVariable.FlatStyle")));
			this.rdVariable.Font = ((System.Drawing.Font)(resources.GetObject("rdVariable.Font")));
			this.rdVariable.Image = ((System.Drawing.Image)(resources.GetObject("rdVariable.Image")));
			this.rdVariable.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdVariable.ImageAlign")));
			this.rdVariable.ImageIndex = ((int)(resources.GetObject("rdVariable.ImageIndex")));
			this.rdVariable.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdVariable.ImeMode")));
			this.rdVariable.Location = ((System.Drawing.Point)(resources.GetObject("rdVariable.Location")));
			this.rdVariable.Name = "rdVariable";
			this.rdVariable.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdVariable.RightToLeft")));
			this.rdVariable.Size = ((System.Drawing.Size)(resources.GetObject("rdVariable.Size")));
			this.rdVariable.TabIndex = ((int)(resources.GetObject("rdVariable.TabIndex")));
			this.rdVariable.Text = resources.GetString("rdVariable.Text");
			this.rdVariable.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdVariable.TextAlign")));
			this.ttVarInformation.SetToolTip(this.rdVariable, resources.GetString("rdVariable.ToolTip"));
			this.rdVariable.Visible = ((bool)(resources.GetObject("rdVariable.Visible")));
			this.rdVariable.CheckedChanged += new System.EventHandler(this.rdVariable_CheckedChanged);
			// 
			// lbAddressMode
			// 
			this.lbAddressMode.AccessibleDescription = resources.GetString("lbAddressMode.AccessibleDescription");
			this.lbAddressMode.AccessibleName = resources.GetString("lbAddressMode.AccessibleName");
			this.lbAddressMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbAddressMode.Anchor")));
			this.lbAddressMode.AutoSize = ((bool)(resources.GetObject("lbAddressMode.AutoSize")));
			this.lbAddressMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbAddressMode.Dock")));
			this.lbAddressMode.Enabled = ((bool)(resources.GetObject("lbAddressMode.Enabled")));
			this.lbAddressMode.Font = ((System.Drawing.Font)(resources.GetObject("lbAddressMode.Font")));
			this.lbAddressMode.Image = ((System.Drawing.Image)(resources.GetObject("lbAddressMode.Image")));
			this.lbAddressMode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAddressMode.ImageAlign")));
			this.lbAddressMode.ImageIndex = ((int)(resources.GetObject("lbAddressMode.ImageIndex")));
			this.lbAddressMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbAddressMode.ImeMode")));
			this.lbAddressMode.Location = ((System.Drawing.Point)(resources.GetObject("lbAddressMode.Location")));
			this.lbAddressMode.Name = "lbAddressMode";
			this.lbAddressMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbAddressMode.RightToLeft")));
			this.lbAddressMode.Size = ((System.Drawing.Size)(resources.GetObject("lbAddressMode.Size")));
			this.lbAddressMode.TabIndex = ((int)(resources.GetObject("lbAddressMode.TabIndex")));
			this.lbAddressMode.Text = resources.GetString("lbAddressMode.Text");
			this.lbAddressMode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAddressMode.TextAlign")));
			this.ttVarInformation.SetToolTip(this.lbAddressMode, resources.GetString("lbAddressMode.ToolTip"));
			this.lbAddressMode.Visible = ((bool)(resources.GetObject("lbAddressMode.Visible")));
			// 
			// rdDirectAddress
			// 
			this.rdDirectAddress.AccessibleDescription = resources.GetString("rdDirectAddress.AccessibleDescription");
			this.rdDirectAddress.AccessibleName = resources.GetString("rdDirectAddress.AccessibleName");
			this.rdDirectAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdDirectAddress.Anchor")));
			this.rdDirectAddress.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdDirectAddress.Appearance")));
			this.rdDirectAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdDirectAddress.BackgroundImage")));
			this.rdDirectAddress.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdDirectAddress.CheckAlign")));
			this.rdDirectAddress.Checked = true;
			this.rdDirectAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdDirectAddress.Dock")));
			this.rdDirectAddress.Enabled = ((bool)(resources.GetObject("rdDirectAddress.Enabled")));
			this.rdDirectAddress.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdDirectAddress.FlatStyle")));
			this.rdDirectAddress.Font = ((System.Drawing.Font)(resources.GetObject("rdDirectAddress.Font")));
			this.rdDirectAddress.Image = ((System.Drawing.Image)(resources.GetObject("rdDirectAddress.Image")));
			this.rdDirectAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdDirectAddress.ImageAlign")));
			this.rdDirectAddress.ImageIndex = ((int)(resources.GetObject("rdDirectAddress.ImageIndex")));
			this.rdDirectAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdDirectAddress.ImeMode")));
			this.rdDirectAddress.Location = ((System.Drawing.Point)(resources.GetObject("rdDirectAddress.Location")));
			this.rdDirectAddress.Name = "rdDirectAddress";
			this.rdDirectAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdDirectAddress.RightToLeft")));
			this.rdDirectAddress.Size = ((System.Drawing.Size)(resources.GetObject("rdDirectAddress.Size")));
			this.rdDirectAddress.TabIndex = ((int)(resources.GetObject("rdDirectAddress.TabIndex")));
			this.rdDirectAddress.TabStop = true;
			this.rdDirectAddress.Text = resources.GetString("rdDirectAddress.Text");
			this.rdDirectAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdDirectAddress.TextAlign")));
			this.ttVarInformation.SetToolTip(this.rdDirectAddress, resources.GetString("rdDirectAddress.ToolTip"));
			this.rdDirectAddress.Visible = ((bool)(resources.GetObject("rdDirectAddress.Visible")));
			// 
			// lbSXNo
			// 
			this.lbSXNo.AccessibleDescription = resources.GetString("lbSXNo.AccessibleDescription");
			this.lbSXNo.AccessibleName = resources.GetString("lbSXNo.AccessibleName");
			this.lbSXNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSXNo.Anchor")));
			this.lbSXNo.AutoSize = ((bool)(resources.GetObject("lbSXNo.AutoSize")));
			this.lbSXNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSXNo.Dock")));
			this.lbSXNo.Enabled = ((bool)(resources.GetObject("lbSXNo.Enabled")));
			this.lbSXNo.Font = ((System.Drawing.Font)(resources.GetObject("lbSXNo.Font")));
			this.lbSXNo.Image = ((System.Drawing.Image)(resources.GetObject("lbSXNo.Image")));
			this.lbSXNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSXNo.ImageAlign")));
			this.lbSXNo.ImageIndex = ((int)(resources.GetObject("lbSXNo.ImageIndex")));
			this.lbSXNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSXNo.ImeMode")));
			this.lbSXNo.Location = ((System.Drawing.Point)(resources.GetObject("lbSXNo.Location")));
			this.lbSXNo.Name = "lbSXNo";
			this.lbSXNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSXNo.RightToLeft")));
			this.lbSXNo.Size = ((System.Drawing.Size)(resources.GetObject("lbSXNo.Size")));
			this.lbSXNo.TabIndex = ((int)(resources.GetObject("lbSXNo.TabIndex")));
			this.lbSXNo.Text = resources.GetString("lbSXNo.Text");
			this.lbSXNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSXNo.TextAlign")));
			this.ttVarInformation.SetToolTip(this.lbSXNo, resources.GetString("lbSXNo.ToolTip"));
			this.lbSXNo.Visible = ((bool)(resources.GetObject("lbSXNo.Visible")));
			// 
			// udCPUNo
			// 
			this.udCPUNo.AccessibleDescription = resources.GetString("udCPUNo.AccessibleDescription");
			this.udCPUNo.AccessibleName = resources.GetString("udCPUNo.AccessibleName");
			this.udCPUNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udCPUNo.Anchor")));
			this.udCPUNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udCPUNo.Dock")));
			this.udCPUNo.Enabled = ((bool)(resources.GetObject("udCPUNo.Enabled")));
			this.udCPUNo.Font = ((System.Drawing.Font)(resources.GetObject("udCPUNo.Font")));
			this.udCPUNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udCPUNo.ImeMode")));
			this.udCPUNo.Location = ((System.Drawing.Point)(resources.GetObject("udCPUNo.Location")));
			this.udCPUNo.Maximum = new System.Decimal(new int[] {
																	238,
																	0,
																	0,
																	0});
			this.udCPUNo.Name = "udCPUNo";
			this.udCPUNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udCPUNo.RightToLeft")));
			this.udCPUNo.Size = ((System.Drawing.Size)(resources.GetObject("udCPUNo.Size")));
			this.udCPUNo.TabIndex = ((int)(resources.GetObject("udCPUNo.TabIndex")));
			this.udCPUNo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udCPUNo.TextAlign")));
			this.udCPUNo.ThousandsSeparator = ((bool)(resources.GetObject("udCPUNo.ThousandsSeparator")));
			this.ttVarInformation.SetToolTip(this.udCPUNo, resources.GetString("udCPUNo.ToolTip"));
			this.udCPUNo.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udCPUNo.UpDownAlign")));
			this.udCPUNo.Visible = ((bool)(resources.GetObject("udCPUNo.Visible")));
			// 
			// lbCPUNo
			// 
			this.lbCPUNo.AccessibleDescription = resources.GetString("lbCPUNo.AccessibleDescription");
			this.lbCPUNo.AccessibleName = resources.GetString("lbCPUNo.AccessibleName");
			this.lbCPUNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbCPUNo.Anchor")));
			this.lbCPUNo.AutoSize = ((bool)(resources.GetObject("lbCPUNo.AutoSize")));
			this.lbCPUNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbCPUNo.Dock")));
			this.lbCPUNo.Enabled = ((bool)(resources.GetObject("lbCPUNo.Enabled")));
			this.lbCPUNo.Font = ((System.Drawing.Font)(resources.GetObject("lbCPUNo.Font")));
			this.lbCPUNo.Image = ((System.Drawing.Image)(resources.GetObject("lbCPUNo.Image")));
			this.lbCPUNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbCPUNo.ImageAlign")));
			this.lbCPUNo.ImageIndex = ((int)(resources.GetObject("lbCPUNo.ImageIndex")));
			this.lbCPUNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbCPUNo.ImeMode")));
			this.lbCPUNo.Location = ((System.Drawing.Point)(resources.GetObject("lbCPUNo.Location")));
			this.lbCPUNo.Name = "lbCPUNo";
			this.lbCPUNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbCPUNo.RightToLeft")));
			this.lbCPUNo.Size = ((System.Drawing.Size)(resources.GetObject("lbCPUNo.Size")));
			this.lbCPUNo.TabIndex = ((int)(resources.GetObject("lbCPUNo.TabIndex")));
			this.lbCPUNo.Text = resources.GetString("lbCPUNo.Text");
			this.lbCPUNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbCPUNo.TextAlign")));
			this.ttVarInformation.SetToolTip(this.lbCPUNo, resources.GetString("lbCPUNo.ToolTip"));
			this.lbCPUNo.Visible = ((bool)(resources.GetObject("lbCPUNo.Visible")));
			// 
			// BtnDot
			// 
			this.BtnDot.AccessibleDescription = resources.GetString("BtnDot.AccessibleDescription");
			this.BtnDot.AccessibleName = resources.GetString("BtnDot.AccessibleName");
			this.BtnDot.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnDot.Anchor")));
			this.BtnDot.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnDot.BackgroundImage")));
			this.BtnDot.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnDot.Dock")));
			this.BtnDot.Enabled = ((bool)(resources.GetObject("BtnDot.Enabled")));
			this.BtnDot.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnDot.FlatStyle")));
			this.BtnDot.Font = ((System.Drawing.Font)(resources.GetObject("BtnDot.Font")));
			this.BtnDot.Image = ((System.Drawing.Image)(resources.GetObject("BtnDot.Image")));
			this.BtnDot.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnDot.ImageAlign")));
			this.BtnDot.ImageIndex = ((int)(resources.GetObject("BtnDot.ImageIndex")));
			this.BtnDot.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnDot.ImeMode")));
			this.BtnDot.Location = ((System.Drawing.Point)(resources.GetObject("BtnDot.Location")));
			this.BtnDot.Name = "BtnDot";
			this.BtnDot.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnDot.RightToLeft")));
			this.BtnDot.Size = ((System.Drawing.Size)(resources.GetObject("BtnDot.Size")));
			this.BtnDot.TabIndex = ((int)(resources.GetObject("BtnDot.TabIndex")));
			this.BtnDot.Text = resources.GetString("BtnDot.Text");
			this.BtnDot.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnDot.TextAlign")));
			this.ttVarInformation.SetToolTip(this.BtnDot, resources.GetString("BtnDot.ToolTip"));
			this.BtnDot.Visible = ((bool)(resources.GetObject("BtnDot.Visible")));
			this.BtnDot.Click += new System.EventHandler(this.BtnDot_Click);
			// 
			// BtnEnt
			// 
			this.BtnEnt.AccessibleDescription = resources.GetString("BtnEnt.AccessibleDescription");
			this.BtnEnt.AccessibleName = resources.GetString("BtnEnt.AccessibleName");
			this.BtnEnt.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnEnt.Anchor")));
			this.BtnEnt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnEnt.BackgroundImage")));
			this.BtnEnt.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnEnt.Dock")));
			this.BtnEnt.Enabled = ((bool)(resources.GetObject("BtnEnt.Enabled")));
			this.BtnEnt.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnEnt.FlatStyle")));
			this.BtnEnt.Font = ((System.Drawing.Font)(resources.GetObject("BtnEnt.Font")));
			this.BtnEnt.Image = ((System.Drawing.Image)(resources.GetObject("BtnEnt.Image")));
			this.BtnEnt.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnEnt.ImageAlign")));
			this.BtnEnt.ImageIndex = ((int)(resources.GetObject("BtnEnt.ImageIndex")));
			this.BtnEnt.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnEnt.ImeMode")));
			this.BtnEnt.Location = ((System.Drawing.Point)(resources.GetObject("BtnEnt.Location")));
			this.BtnEnt.Name = "BtnEnt";
			this.BtnEnt.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnEnt.RightToLeft")));
			this.BtnEnt.Size = ((System.Drawing.Size)(resources.GetObject("BtnEnt.Size")));
			this.BtnEnt.TabIndex = ((int)(resources.GetObject("BtnEnt.TabIndex")));
			this.BtnEnt.Text = resources.GetString("BtnEnt.Text");
			this.BtnEnt.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnEnt.TextAlign")));
			this.ttVarInformation.SetToolTip(this.BtnEnt, resources.GetString("BtnEnt.ToolTip"));
			this.BtnEnt.Visible = ((bool)(resources.GetObject("BtnEnt.Visible")));
			this.BtnEnt.Click += new System.EventHandler(this.BtnEnt_Click);
			// 
			// Btn0
			// 
			this.Btn0.AccessibleDescription = resources.GetString("Btn0.AccessibleDescription");
			this.Btn0.AccessibleName = resources.GetString("Btn0.AccessibleName");
			this.Btn0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn0.Anchor")));
			this.Btn0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn0.BackgroundImage")));
			this.Btn0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn0.Dock")));
			this.Btn0.Enabled = ((bool)(resources.GetObject("Btn0.Enabled")));
			this.Btn0.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn0.FlatStyle")));
			this.Btn0.Font = ((System.Drawing.Font)(resources.GetObject("Btn0.Font")));
			this.Btn0.Image = ((System.Drawing.Image)(resources.GetObject("Btn0.Image")));
			this.Btn0.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn0.ImageAlign")));
			this.Btn0.ImageIndex = ((int)(resources.GetObject("Btn0.ImageIndex")));
			this.Btn0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn0.ImeMode")));
			this.Btn0.Location = ((System.Drawing.Point)(resources.GetObject("Btn0.Location")));
			this.Btn0.Name = "Btn0";
			this.Btn0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn0.RightToLeft")));
			this.Btn0.Size = ((System.Drawing.Size)(resources.GetObject("Btn0.Size")));
			this.Btn0.TabIndex = ((int)(resources.GetObject("Btn0.TabIndex")));
			this.Btn0.Text = resources.GetString("Btn0.Text");
			this.Btn0.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn0.TextAlign")));
			this.ttVarInformation.SetToolTip(this.Btn0, resources.GetString("Btn0.ToolTip"));
			this.Btn0.Visible = ((bool)(resources.GetObject("Btn0.Visible")));
			this.Btn0.Click += new System.EventHandler(this.Btn0_Click);
			// 
			// Btn3
			// 
			this.Btn3.AccessibleDescription = resources.GetString("Btn3.AccessibleDescription");
			this.Btn3.AccessibleName = resources.GetString("Btn3.AccessibleName");
			this.Btn3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn3.Anchor")));
			this.Btn3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn3.BackgroundImage")));
			this.Btn3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn3.Dock")));
			this.Btn3.Enabled = ((bool)(resources.GetObject("Btn3.Enabled")));
			this.Btn3.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn3.FlatStyle")));
			this.Btn3.Font = ((System.Drawing.Font)(resources.GetObject("Btn3.Font")));
			this.Btn3.Image = ((System.Drawing.Image)(resources.GetObject("Btn3.Image")));
			this.Btn3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn3.ImageAlign")));
			this.Btn3.ImageIndex = ((int)(resources.GetObject("Btn3.ImageIndex")));
			this.Btn3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn3.ImeMode")));
			this.Btn3.Location = ((System.Drawing.Point)(resources.GetObject("Btn3.Location")));
			this.Btn3.Name = "Btn3";
			this.Btn3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn3.RightToLeft")));
			this.Btn3.Size = ((System.Drawing.Size)(resources.GetObject("Btn3.Size")));
			this.Btn3.TabIndex = ((int)(resources.GetObject("Btn3.TabIndex")));
			this.Btn3.Text = resources.GetString("Btn3.Text");
			this.Btn3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn3.TextAlign")));
			this.ttVarInformation.SetToolTip(this.Btn3, resources.GetString("Btn3.ToolTip"));
			this.Btn3.Visible = ((bool)(resources.GetObject("Btn3.Visible")));
			this.Btn3.Click += new System.EventHandler(this.Btn3_Click);
			// 
			// Btn2
			// 
			this.Btn2.AccessibleDescription = resources.GetString("Btn2.AccessibleDescription");
			this.Btn2.AccessibleName = resources.GetString("Btn2.AccessibleName");
			this.Btn2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn2.Anchor")));
			this.Btn2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn2.BackgroundImage")));
			this.Btn2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn2.Dock")));
			this.Btn2.Enabled = ((bool)(resources.GetObject("Btn2.Enabled")));
			this.Btn2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn2.FlatStyle")));
			this.Btn2.Font = ((System.Drawing.Font)(resources.GetObject("Btn2.Font")));
			this.Btn2.Image = ((System.Drawing.Image)(resources.GetObject("Btn2.Image")));
			this.Btn2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn2.ImageAlign")));
			this.Btn2.ImageIndex = ((int)(resources.GetObject("Btn2.ImageIndex")));
			this.Btn2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn2.ImeMode")));
			this.Btn2.Location = ((System.Drawing.Point)(resources.GetObject("Btn2.Location")));
			this.Btn2.Name = "Btn2";
			this.Btn2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn2.RightToLeft")));
			this.Btn2.Size = ((System.Drawing.Size)(resources.GetObject("Btn2.Size")));
			this.Btn2.TabIndex = ((int)(resources.GetObject("Btn2.TabIndex")));
			this.Btn2.Text = resources.GetString("Btn2.Text");
			this.Btn2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn2.TextAlign")));
			this.ttVarInformation.SetToolTip(this.Btn2, resources.GetString("Btn2.ToolTip"));
			this.Btn2.Visible = ((bool)(resources.GetObject("Btn2.Visible")));
			this.Btn2.Click += new System.EventHandler(this.Btn2_Click);
			// 
			// Btn1
			// 
			this.Btn1.AccessibleDescription = resources.GetString("Btn1.AccessibleDescription");
			this.Btn1.AccessibleName = resources.GetString("Btn1.AccessibleName");
			this.Btn1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn1.Anchor")));
			this.Btn1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn1.BackgroundImage")));
			this.Btn1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn1.Dock")));
			this.Btn1.Enabled = ((bool)(resources.GetObject("Btn1.Enabled")));
			this.Btn1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn1.FlatStyle")));
			this.Btn1.Font = ((System.Drawing.Font)(resources.GetObject("Btn1.Font")));
			this.Btn1.Image = ((System.Drawing.Image)(resources.GetObject("Btn1.Image")));
			this.Btn1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn1.ImageAlign")));
			this.Btn1.ImageIndex = ((int)(resources.GetObject("Btn1.ImageIndex")));
			this.Btn1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn1.ImeMode")));
			this.Btn1.Location = ((System.Drawing.Point)(resources.GetObject("Btn1.Location")));
			this.Btn1.Name = "Btn1";
			this.Btn1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn1.RightToLeft")));
			this.Btn1.Size = ((System.Drawing.Size)(resources.GetObject("Btn1.Size")));
			this.Btn1.TabIndex = ((int)(resources.GetObject("Btn1.TabIndex")));
			this.Btn1.Text = resources.GetString("Btn1.Text");
			this.Btn1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn1.TextAlign")));
			this.ttVarInformation.SetToolTip(this.Btn1, resources.GetString("Btn1.ToolTip"));
			this.Btn1.Visible = ((bool)(resources.GetObject("Btn1.Visible")));
			this.Btn1.Click += new System.EventHandler(this.Btn1_Click);
			// 
			// Btn6
			// 
			this.Btn6.AccessibleDescription = resources.GetString("Btn6.AccessibleDescription");
			this.Btn6.AccessibleName = resources.GetString("Btn6.AccessibleName");
			this.Btn6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn6.Anchor")));
			this.Btn6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn6.BackgroundImage")));
			this.Btn6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn6.Dock")));
			this.Btn6.Enabled = ((bool)(resources.GetObject("Btn6.Enabled")));
			this.Btn6.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn6.FlatStyle")));
			this.Btn6.Font = ((System.Drawing.Font)(resources.GetObject("Btn6.Font")));
			this.Btn6.Image = ((System.Drawing.Image)(resources.GetObject("Btn6.Image")));
			this.Btn6.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn6.ImageAlign")));
			this.Btn6.ImageIndex = ((int)(resources.GetObject("Btn6.ImageIndex")));
			this.Btn6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn6.ImeMode")));
			this.Btn6.Location = ((System.Drawing.Point)(resources.GetObject("Btn6.Location")));
			this.Btn6.Name = "Btn6";
			this.Btn6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn6.RightToLeft")));
			this.Btn6.Size = ((System.Drawing.Size)(resources.GetObject("Btn6.Size")));
			this.Btn6.TabIndex = ((int)(resources.GetObject("Btn6.TabIndex")));
			this.Btn6.Text = resources.GetString("Btn6.Text");
			this.Btn6.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn6.TextAlign")));
			this.ttVarInformation.SetToolTip(this.Btn6, resources.GetString("Btn6.ToolTip"));
			this.Btn6.Visible = ((bool)(resources.GetObject("Btn6.Visible")));
			this.Btn6.Click += new System.EventHandler(this.Btn6_Click);
			// 
			// Btn5
			// 
			this.Btn5.AccessibleDescription = resources.GetString("Btn5.AccessibleDescription");
			this.Btn5.AccessibleName = resources.GetString("Btn5.AccessibleName");
			this.Btn5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn5.Anchor")));
			this.Btn5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn5.BackgroundImage")));
			this.Btn5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn5.Dock")));
			this.Btn5.Enabled = ((bool)(resources.GetObject("Btn5.Enabled")));
			this.Btn5.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn5.FlatStyle")));
			this.Btn5.Font = ((System.Drawing.Font)(resources.GetObject("Btn5.Font")));
			this.Btn5.Image = ((System.Drawing.Image)(resources.GetObject("Btn5.Image")));
			this.Btn5.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn5.ImageAlign")));
			this.Btn5.ImageIndex = ((int)(resources.GetObject("Btn5.ImageIndex")));
			this.Btn5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn5.ImeMode")));
			this.Btn5.Location = ((System.Drawing.Point)(resources.GetObject("Btn5.Location")));
			this.Btn5.Name = "Btn5";
			this.Btn5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn5.RightToLeft")));
			this.Btn5.Size = ((System.Drawing.Size)(resources.GetObject("Btn5.Size")));
			this.Btn5.TabIndex = ((int)(resources.GetObject("Btn5.TabIndex")));
			this.Btn5.Text = resources.GetString("Btn5.Text");
			this.Btn5.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn5.TextAlign")));
			this.ttVarInformation.SetToolTip(this.Btn5, resources.GetString("Btn5.ToolTip"));
			this.Btn5.Visible = ((bool)(resources.GetObject("Btn5.Visible")));
			this.Btn5.Click += new System.EventHandler(this.Btn5_Click);
			// 
			// Btn4
			// 
			this.Btn4.AccessibleDescription = resources.GetString("Btn4.AccessibleDescription");
			this.Btn4.AccessibleName = resources.GetString("Btn4.AccessibleName");
			this.Btn4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn4.Anchor")));
			this.Btn4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn4.BackgroundImage")));
			this.Btn4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn4.Dock")));
			this.Btn4.Enabled = ((bool)(resources.GetObject("Btn4.Enabled")));
			this.Btn4.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn4.FlatStyle")));
			this.Btn4.Font = ((System.Drawing.Font)(resources.GetObject("Btn4.Font")));
			this.Btn4.Image = ((System.Drawing.Image)(resources.GetObject("Btn4.Image")));
			this.Btn4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn4.ImageAlign")));
			this.Btn4.ImageIndex = ((int)(resources.GetObject("Btn4.ImageIndex")));
			this.Btn4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn4.ImeMode")));
			this.Btn4.Location = ((System.Drawing.Point)(resources.GetObject("Btn4.Location")));
			this.Btn4.Name = "Btn4";
			this.Btn4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn4.RightToLeft")));
			this.Btn4.Size = ((System.Drawing.Size)(resources.GetObject("Btn4.Size")));
			this.Btn4.TabIndex = ((int)(resources.GetObject("Btn4.TabIndex")));
			this.Btn4.Text = resources.GetString("Btn4.Text");
			this.Btn4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn4.TextAlign")));
			this.ttVarInformation.SetToolTip(this.Btn4, resources.GetString("Btn4.ToolTip"));
			this.Btn4.Visible = ((bool)(resources.GetObject("Btn4.Visible")));
			this.Btn4.Click += new System.EventHandler(this.Btn4_Click);
			// 
			// Btn9
			// 
			this.Btn9.AccessibleDescription = resources.GetString("Btn9.AccessibleDescription");
			this.Btn9.AccessibleName = resources.GetString("Btn9.AccessibleName");
			this.Btn9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn9.Anchor")));
			this.Btn9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn9.BackgroundImage")));
			this.Btn9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn9.Dock")));
			this.Btn9.Enabled = ((bool)(resources.GetObject("Btn9.Enabled")));
			this.Btn9.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn9.FlatStyle")));
			this.Btn9.Font = ((System.Drawing.Font)(resources.GetObject("Btn9.Font")));
			this.Btn9.Image = ((System.Drawing.Image)(resources.GetObject("Btn9.Image")));
			this.Btn9.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn9.ImageAlign")));
			this.Btn9.ImageIndex = ((int)(resources.GetObject("Btn9.ImageIndex")));
			this.Btn9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn9.ImeMode")));
			this.Btn9.Location = ((System.Drawing.Point)(resources.GetObject("Btn9.Location")));
			this.Btn9.Name = "Btn9";
			this.Btn9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn9.RightToLeft")));
			this.Btn9.Size = ((System.Drawing.Size)(resources.GetObject("Btn9.Size")));
			this.Btn9.TabIndex = ((int)(resources.GetObject("Btn9.TabIndex")));
			this.Btn9.Text = resources.GetString("Btn9.Text");
			this.Btn9.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn9.TextAlign")));
			this.ttVarInformation.SetToolTip(this.Btn9, resources.GetString("Btn9.ToolTip"));
			this.Btn9.Visible = ((bool)(resources.GetObject("Btn9.Visible")));
			this.Btn9.Click += new System.EventHandler(this.Btn9_Click);
			// 
			// Btn8
			// 
			this.Btn8.AccessibleDescription = resources.GetString("Btn8.AccessibleDescription");
			this.Btn8.AccessibleName = resources.GetString("Btn8.AccessibleName");
			this.Btn8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn8.Anchor")));
			this.Btn8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn8.BackgroundImage")));
			this.Btn8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn8.Dock")));
			this.Btn8.Enabled = ((bool)(resources.GetObject("Btn8.Enabled")));
			this.Btn8.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn8.FlatStyle")));
			this.Btn8.Font = ((System.Drawing.Font)(resources.GetObject("Btn8.Font")));
			this.Btn8.Image = ((System.Drawing.Image)(resources.GetObject("Btn8.Image")));
			this.Btn8.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn8.ImageAlign")));
			this.Btn8.ImageIndex = ((int)(resources.GetObject("Btn8.ImageIndex")));
			this.Btn8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn8.ImeMode")));
			this.Btn8.Location = ((System.Drawing.Point)(resources.GetObject("Btn8.Location")));
			this.Btn8.Name = "Btn8";
			this.Btn8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn8.RightToLeft")));
			this.Btn8.Size = ((System.Drawing.Size)(resources.GetObject("Btn8.Size")));
			this.Btn8.TabIndex = ((int)(resources.GetObject("Btn8.TabIndex")));
			this.Btn8.Text = resources.GetString("Btn8.Text");
			this.Btn8.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn8.TextAlign")));
			this.ttVarInformation.SetToolTip(this.Btn8, resources.GetString("Btn8.ToolTip"));
			this.Btn8.Visible = ((bool)(resources.GetObject("Btn8.Visible")));
			this.Btn8.Click += new System.EventHandler(this.Btn8_Click);
			// 
			// Btn7
			// 
			this.Btn7.AccessibleDescription = resources.GetString("Btn7.AccessibleDescription");
			this.Btn7.AccessibleName = resources.GetString("Btn7.AccessibleName");
			this.Btn7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn7.Anchor")));
			this.Btn7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn7.BackgroundImage")));
			this.Btn7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn7.Dock")));
			this.Btn7.Enabled = ((bool)(resources.GetObject("Btn7.Enabled")));
			this.Btn7.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn7.FlatStyle")));
			this.Btn7.Font = ((System.Drawing.Font)(resources.GetObject("Btn7.Font")));
			this.Btn7.Image = ((System.Drawing.Image)(resources.GetObject("Btn7.Image")));
			this.Btn7.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn7.ImageAlign")));
			this.Btn7.ImageIndex = ((int)(resources.GetObject("Btn7.ImageIndex")));
			this.Btn7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn7.ImeMode")));
			this.Btn7.Location = ((System.Drawing.Point)(resources.GetObject("Btn7.Location")));
			this.Btn7.Name = "Btn7";
			this.Btn7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn7.RightToLeft")));
			this.Btn7.Size = ((System.Drawing.Size)(resources.GetObject("Btn7.Size")));
			this.Btn7.TabIndex = ((int)(resources.GetObject("Btn7.TabIndex")));
			this.Btn7.Text = resources.GetString("Btn7.Text");
			this.Btn7.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn7.TextAlign")));
			this.ttVarInformation.SetToolTip(this.Btn7, resources.GetString("Btn7.ToolTip"));
			this.Btn7.Visible = ((bool)(resources.GetObject("Btn7.Visible")));
			this.Btn7.Click += new System.EventHandler(this.Btn7_Click);
			// 
			// BtnClr
			// 
			this.BtnClr.AccessibleDescription = resources.GetString("BtnClr.AccessibleDescription");
			this.BtnClr.AccessibleName = resources.GetString("BtnClr.AccessibleName");
			this.BtnClr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnClr.Anchor")));
			this.BtnClr.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnClr.BackgroundImage")));
			this.BtnClr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnClr.Dock")));
			this.BtnClr.Enabled = ((bool)(resources.GetObject("BtnClr.Enabled")));
			this.BtnClr.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnClr.FlatStyle")));
			this.BtnClr.Font = ((System.Drawing.Font)(resources.GetObject("BtnClr.Font")));
			this.BtnClr.Image = ((System.Drawing.Image)(resources.GetObject("BtnClr.Image")));
			this.BtnClr.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnClr.ImageAlign")));
			this.BtnClr.ImageIndex = ((int)(resources.GetObject("BtnClr.ImageIndex")));
			this.BtnClr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnClr.ImeMode")));
			this.BtnClr.Location = ((System.Drawing.Point)(resources.GetObject("BtnClr.Location")));
			this.BtnClr.Name = "BtnClr";
			this.BtnClr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnClr.RightToLeft")));
			this.BtnClr.Size = ((System.Drawing.Size)(resources.GetObject("BtnClr.Size")));
			this.BtnClr.TabIndex = ((int)(resources.GetObject("BtnClr.TabIndex")));
			this.BtnClr.Text = resources.GetString("BtnClr.Text");
			this.BtnClr.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnClr.TextAlign")));
			this.ttVarInformation.SetToolTip(this.BtnClr, resources.GetString("BtnClr.ToolTip"));
			this.BtnClr.Visible = ((bool)(resources.GetObject("BtnClr.Visible")));
			this.BtnClr.Click += new System.EventHandler(this.BtnClr_Click);
			// 
			// BtnBack
			// 
			this.BtnBack.AccessibleDescription = resources.GetString("BtnBack.AccessibleDescription");
			this.BtnBack.AccessibleName = resources.GetString("BtnBack.AccessibleName");
			this.BtnBack.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnBack.Anchor")));
			this.BtnBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnBack.BackgroundImage")));
			this.BtnBack.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnBack.Dock")));
			this.BtnBack.Enabled = ((bool)(resources.GetObject("BtnBack.Enabled")));
			this.BtnBack.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnBack.FlatStyle")));
			this.BtnBack.Font = ((System.Drawing.Font)(resources.GetObject("BtnBack.Font")));
			this.BtnBack.Image = ((System.Drawing.Image)(resources.GetObject("BtnBack.Image")));
			this.BtnBack.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnBack.ImageAlign")));
			this.BtnBack.ImageIndex = ((int)(resources.GetObject("BtnBack.ImageIndex")));
			this.BtnBack.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnBack.ImeMode")));
			this.BtnBack.Location = ((System.Drawing.Point)(resources.GetObject("BtnBack.Location")));
			this.BtnBack.Name = "BtnBack";
			this.BtnBack.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnBack.RightToLeft")));
			this.BtnBack.Size = ((System.Drawing.Size)(resources.GetObject("BtnBack.Size")));
			this.BtnBack.TabIndex = ((int)(resources.GetObject("BtnBack.TabIndex")));
			this.BtnBack.Text = resources.GetString("BtnBack.Text");
			this.BtnBack.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnBack.TextAlign")));
			this.ttVarInformation.SetToolTip(this.BtnBack, resources.GetString("BtnBack.ToolTip"));
			this.BtnBack.Visible = ((bool)(resources.GetObject("BtnBack.Visible")));
			this.BtnBack.Click += new System.EventHandler(this.BtnBack_Click);
			// 
			// EditAddress
			// 
			this.EditAddress.AccessibleDescription = resources.GetString("EditAddress.AccessibleDescription");
			this.EditAddress.AccessibleName = resources.GetString("EditAddress.AccessibleName");
			this.EditAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EditAddress.Anchor")));
			this.EditAddress.AutoSize = ((bool)(resources.GetObject("EditAddress.AutoSize")));
			this.EditAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EditAddress.BackgroundImage")));
			this.EditAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EditAddress.Dock")));
			this.EditAddress.Enabled = ((bool)(resources.GetObject("EditAddress.Enabled")));
			this.EditAddress.Font = ((System.Drawing.Font)(resources.GetObject("EditAddress.Font")));
			this.EditAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EditAddress.ImeMode")));
			this.EditAddress.Location = ((System.Drawing.Point)(resources.GetObject("EditAddress.Location")));
			this.EditAddress.MaxLength = ((int)(resources.GetObject("EditAddress.MaxLength")));
			this.EditAddress.Multiline = ((bool)(resources.GetObject("EditAddress.Multiline")));
			this.EditAddress.Name = "EditAddress";
			this.EditAddress.PasswordChar = ((char)(resources.GetObject("EditAddress.PasswordChar")));
			this.EditAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EditAddress.RightToLeft")));
			this.EditAddress.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("EditAddress.ScrollBars")));
			this.EditAddress.Size = ((System.Drawing.Size)(resources.GetObject("EditAddress.Size")));
			this.EditAddress.TabIndex = ((int)(resources.GetObject("EditAddress.TabIndex")));
			this.EditAddress.Text = resources.GetString("EditAddress.Text");
			this.EditAddress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("EditAddress.TextAlign")));
			this.ttVarInformation.SetToolTip(this.EditAddress, resources.GetString("EditAddress.ToolTip"));
			this.EditAddress.Visible = ((bool)(resources.GetObject("EditAddress.Visible")));
			this.EditAddress.WordWrap = ((bool)(resources.GetObject("EditAddress.WordWrap")));
			// 
			// ComboDeviceType
			// 
			this.ComboDeviceType.AccessibleDescription = resources.GetString("ComboDeviceType.AccessibleDescription");
			this.ComboDeviceType.AccessibleName = resources.GetString("ComboDeviceType.AccessibleName");
			this.ComboDeviceType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ComboDeviceType.Anchor")));
			this.ComboDeviceType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComboDeviceType.BackgroundImage")));
			this.ComboDeviceType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ComboDeviceType.Dock")));
			this.ComboDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboDeviceType.Enabled = ((bool)(resources.GetObject("ComboDeviceType.Enabled")));
			this.ComboDeviceType.Font = ((System.Drawing.Font)(resources.GetObject("ComboDeviceType.Font")));
			this.ComboDeviceType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ComboDeviceType.ImeMode")));
			this.ComboDeviceType.IntegralHeight = ((bool)(resources.GetObject("ComboDeviceType.IntegralHeight")));
			this.ComboDeviceType.ItemHeight = ((int)(resources.GetObject("ComboDeviceType.ItemHeight")));
			this.ComboDeviceType.Location = ((System.Drawing.Point)(resources.GetObject("ComboDeviceType.Location")));
			this.ComboDeviceType.MaxDropDownItems = ((int)(resources.GetObject("ComboDeviceType.MaxDropDownItems")));
			this.ComboDeviceType.MaxLength = ((int)(resources.GetObject("ComboDeviceType.MaxLength")));
			this.ComboDeviceType.Name = "ComboDeviceType";
			this.ComboDeviceType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ComboDeviceType.RightToLeft")));
			this.ComboDeviceType.Size = ((System.Drawing.Size)(resources.GetObject("ComboDeviceType.Size")));
			this.ComboDeviceType.TabIndex = ((int)(resources.GetObject("ComboDeviceType.TabIndex")));
			this.ComboDeviceType.Text = resources.GetString("ComboDeviceType.Text");
			this.ttVarInformation.SetToolTip(this.ComboDeviceType, resources.GetString("ComboDeviceType.ToolTip"));
			this.ComboDeviceType.Visible = ((bool)(resources.GetObject("ComboDeviceType.Visible")));
			this.ComboDeviceType.SelectedIndexChanged += new System.EventHandler(this.ComboDeviceType_SelectedIndexChanged);
			// 
			// pnlVariable
			// 
			this.pnlVariable.AccessibleDescription = resources.GetString("pnlVariable.AccessibleDescription");
			this.pnlVariable.AccessibleName = resources.GetString("pnlVariable.AccessibleName");
			this.pnlVariable.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlVariable.Anchor")));
			this.pnlVariable.AutoScroll = ((bool)(resources.GetObject("pnlVariable.AutoScroll")));
			this.pnlVariable.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlVariable.AutoScrollMargin")));
			this.pnlVariable.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlVariable.AutoScrollMinSize")));
			this.pnlVariable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlVariable.BackgroundImage")));
			this.pnlVariable.Controls.Add(this.btEntVar);
			this.pnlVariable.Controls.Add(this.cbVariableBit);
			this.pnlVariable.Controls.Add(this.cbWorksheet);
			this.pnlVariable.Controls.Add(this.tvEntryList);
			this.pnlVariable.Controls.Add(this.tbVarName);
			this.pnlVariable.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlVariable.Dock")));
			this.pnlVariable.Enabled = ((bool)(resources.GetObject("pnlVariable.Enabled")));
			this.pnlVariable.Font = ((System.Drawing.Font)(resources.GetObject("pnlVariable.Font")));
			this.pnlVariable.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlVariable.ImeMode")));
			this.pnlVariable.Location = ((System.Drawing.Point)(resources.GetObject("pnlVariable.Location")));
			this.pnlVariable.Name = "pnlVariable";
			this.pnlVariable.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlVariable.RightToLeft")));
			this.pnlVariable.Size = ((System.Drawing.Size)(resources.GetObject("pnlVariable.Size")));
			this.pnlVariable.TabIndex = ((int)(resources.GetObject("pnlVariable.TabIndex")));
			this.pnlVariable.Text = resources.GetString("pnlVariable.Text");
			this.ttVarInformation.SetToolTip(this.pnlVariable, resources.GetString("pnlVariable.ToolTip"));
			this.pnlVariable.Visible = ((bool)(resources.GetObject("pnlVariable.Visible")));
			// 
			// pnlDirect
			// 
			this.pnlDirect.AccessibleDescription = resources.GetString("pnlDirect.AccessibleDescription");
			this.pnlDirect.AccessibleName = resources.GetString("pnlDirect.AccessibleName");
			this.pnlDirect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlDirect.Anchor")));
			this.pnlDirect.AutoScroll = ((bool)(resources.GetObject("pnlDirect.AutoScroll")));
			this.pnlDirect.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlDirect.AutoScrollMargin")));
			this.pnlDirect.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlDirect.AutoScrollMinSize")));
			this.pnlDirect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlDirect.BackgroundImage")));
			this.pnlDirect.Controls.Add(this.BtnEnt);
			this.pnlDirect.Controls.Add(this.BtnClr);
			this.pnlDirect.Controls.Add(this.Btn7);
			this.pnlDirect.Controls.Add(this.Btn8);
			this.pnlDirect.Controls.Add(this.Btn0);
			this.pnlDirect.Controls.Add(this.Btn3);
			this.pnlDirect.Controls.Add(this.Btn2);
			this.pnlDirect.Controls.Add(this.Btn1);
			this.pnlDirect.Controls.Add(this.Btn6);
			this.pnlDirect.Controls.Add(this.Btn5);
			this.pnlDirect.Controls.Add(this.Btn4);
			this.pnlDirect.Controls.Add(this.Btn9);
			this.pnlDirect.Controls.Add(this.BtnDot);
			this.pnlDirect.Controls.Add(this.EditAddress);
			this.pnlDirect.Controls.Add(this.BtnBack);
			this.pnlDirect.Controls.Add(this.lbSXNo);
			this.pnlDirect.Controls.Add(this.udCPUNo);
			this.pnlDirect.Controls.Add(this.lbCPUNo);
			this.pnlDirect.Controls.Add(this.ComboDeviceType);
			this.pnlDirect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlDirect.Dock")));
			this.pnlDirect.Enabled = ((bool)(resources.GetObject("pnlDirect.Enabled")));
			this.pnlDirect.Font = ((System.Drawing.Font)(resources.GetObject("pnlDirect.Font")));
			this.pnlDirect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlDirect.ImeMode")));
			this.pnlDirect.Location = ((System.Drawing.Point)(resources.GetObject("pnlDirect.Location")));
			this.pnlDirect.Name = "pnlDirect";
			this.pnlDirect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlDirect.RightToLeft")));
			this.pnlDirect.Size = ((System.Drawing.Size)(resources.GetObject("pnlDirect.Size")));
			this.pnlDirect.TabIndex = ((int)(resources.GetObject("pnlDirect.TabIndex")));
			this.pnlDirect.Text = resources.GetString("pnlDirect.Text");
			this.ttVarInformation.SetToolTip(this.pnlDirect, resources.GetString("pnlDirect.ToolTip"));
			this.pnlDirect.Visible = ((bool)(resources.GetObject("pnlDirect.Visible")));
			// 
			// BRAVOLIN_DeviceControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.pnlDirect);
			this.Controls.Add(this.pnlVariable);
			this.Controls.Add(this.rdVariable);
			this.Controls.Add(this.lbAddressMode);
			this.Controls.Add(this.rdDirectAddress);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "BRAVOLIN_DeviceControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ttVarInformation.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Load += new System.EventHandler(this.BRAVOLIN_DeviceControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.udCPUNo)).EndInit();
			this.pnlVariable.ResumeLayout(false);
			this.pnlDirect.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// Selects the whole address on load, so the first keystroke replaces it.
		/// </summary>
		private void BRAVOLIN_DeviceControl_Load(object sender, System.EventArgs e)
		{
			EditAddress.Select();
			EditAddress.SelectAll();
		}

		/// <summary>
		/// The setter performs the whole initialization for a device group and picks which panel is
		/// shown.
		/// </summary>
		public override string Group
		{
			get
			{
				return base.Group;
			}
			set
			{
				string strAddress;

				// The model is stored as a decimal string, for example "12", which becomes 12.
				string strModel=m_api["dev,model"] as string;
				ushort usModel=System.Convert.ToUInt16(strModel,10);
				strAddress=m_api["dev,address"] as string;
				// The prefix list is built before the variable data. base.Group is only assigned
				// at the end, so events fired during this setup still see the previous Group.
				ControlInitialize(value,usModel,strAddress);
				ControlInitializeVariable(value,usModel,strAddress);

				byte[] DeviceItem=null;
				bool bSystem=false;

				// The flag passed to the address API as bSystem is true only for the bit group.
				if (value=="guibitdevice")
					bSystem=true;

				// If the current address parses and its base code carries the variable mask, the
				// variable panel is shown. In every other case, including a parse failure, the
				// direct panel is shown.
				if (m_api.StringToDeviceItem(usModel,strAddress,ref DeviceItem,bSystem) == ERRDrv.SUCCESS) 
				{
					if (IsVariableAddress(DeviceItem)) 
					{
						rdVariable.Checked=true;
						ShowDirectDialogControls(false);
						ShowVariableDialogControls(true);
					}
					else 
					{
						// If rdVariable was checked, this also fires rdVariable_CheckedChanged,
						// which reloads the direct controls.
						rdDirectAddress.Checked=true;
						ShowDirectDialogControls(true);
						ShowVariableDialogControls(false);
					}
				}
				else 
				{
					rdDirectAddress.Checked=true;
					ShowDirectDialogControls(true);
					ShowVariableDialogControls(false);
				}
				base.Group=value;
			}
		}

		virtual public void ControlInitialize(string strGroup, ushort usModel, string strAddress)
		{
			BtnDot.Visible=false;
			// A group set again starts from an empty list, with no codes left from the old group.
			ComboDeviceType.Items.Clear();
			m_Tbl.Clear();

			switch (strGroup)
			{
				case "guidsystemdevice":
					ComboDeviceType.Items.Add("%MW1.");
					m_Tbl[128]="%MW1.";
					ComboDeviceType.Items.Add("%MW3.");
					m_Tbl[129]="%MW3.";
					break;

				case "guibitdevice":
					BtnDot.Visible=true;
					ComboDeviceType.Items.Add("%IX");
					m_Tbl[131]="%IX";
					ComboDeviceType.Items.Add("%QX");
					m_Tbl[132]="%QX";
					ComboDeviceType.Items.Add("%MX1.");
					m_Tbl[128]="%MX1.";
					ComboDeviceType.Items.Add("%MX3.");
					m_Tbl[129]="%MX3.";
					ComboDeviceType.Items.Add("%MX10.");
					m_Tbl[130]="%MX10.";
					break;

				case "guiworddevice":
					ComboDeviceType.Items.Add("%IW");
					m_Tbl[131]="%IW";
					ComboDeviceType.Items.Add("%QW");
					m_Tbl[132]="%QW";
					ComboDeviceType.Items.Add("%MW1.");
					m_Tbl[128]="%MW1.";
					ComboDeviceType.Items.Add("%MW3.");
					m_Tbl[129]="%MW3.";
					ComboDeviceType.Items.Add("%MW10.");
					m_Tbl[130]="%MW10.";
					break;
			}
		}

		/// <summary>
		/// Delegates to DoDataExchangeVariable in variable mode. Otherwise, bSave true builds,
		/// validates and stores the address, and bSave false fills the direct controls from the
		/// stored address. It returns 0 on success and 0xFFFFFFFF on failure, including any
		/// exception caught below.
		/// </summary>
		override public uint DoDataExchange(bool bSave)
		{
			if (rdVariable.Checked==true) 
			{
				return DoDataExchangeVariable(bSave);
			}

			if (m_Tbl.Count == 0)
				return 0xFFFFFFFF;

			byte[] DeviceItem=null,pDeviceItem=null;
			ushort usModel;

			try 
			{
				usModel=System.Convert.ToUInt16(m_api["dev,model"]);
				if (bSave)
				{
					// In the bit group, text without a dot is split so that its last two digits
					// become the part after the dot. For example "1234" becomes "12.34", "5"
					// becomes "0.5", "12" becomes "0.12" and "" becomes "0.0".
					if (Group == "guibitdevice")
						if (EditAddress.Text.IndexOf ('.') == -1)
						{
							string strLarge,strSmall;
							int iLen;
							strSmall="0";
							strLarge="0";
							iLen=EditAddress.Text.Length;
							if (iLen>0 && iLen<3)
								strSmall=EditAddress.Text;
							else if (iLen>=3)
							{
								strLarge=EditAddress.Text.Substring(0,iLen-2);
								strSmall=EditAddress.Text.Substring(iLen-2);
							}
							EditAddress.Text=strLarge+'.'+strSmall;
						}
					string strAddress;
					if (udCPUNo.Value==0) 
					{
						strAddress= ComboDeviceType.Text + EditAddress.Text;
					}
					else if (ComboDeviceType.Text.Substring(0,2)=="%M") 
					{
						strAddress= ComboDeviceType.Text.Substring(0,3);
						// Characters 3 to 5 are "10" only for the "10." prefixes. Those need three
						// characters copied instead of two.
						if (ComboDeviceType.Text.Substring(3,2)=="10") 
						{
							strAddress += udCPUNo.Value.ToString() + "." + ComboDeviceType.Text.Substring(3,3) + EditAddress.Text;
						}
						else 
						{
							strAddress += udCPUNo.Value.ToString() + "." + ComboDeviceType.Text.Substring(3,2) + EditAddress.Text;
						}
					}
					else 
					{
						strAddress= ComboDeviceType.Text + udCPUNo.Value.ToString() + "." + EditAddress.Text;
					}
					bool bSystem=false;
					if ( Group=="guibitdevice" )
						bSystem=true;

					// The address must be at most 32 characters and survive a parse-and-format
					// round trip. The stored value is the formatted result, not the typed text.
					if ( strAddress.Length<=32 && m_api.StringToDeviceItem(usModel,strAddress,ref DeviceItem,bSystem) == ERRDrv.SUCCESS &&
						m_api.DeviceItemToString(usModel,DeviceItem,ref strAddress,bSystem) == ERRDrv.SUCCESS) 
					{
						// The system group additionally rejects items that IsSystemDeviceItem does
						// not accept.
						if (Group=="guidsystemdevice" && !m_api.IsSystemDeviceItem(DeviceItem))
							EditAddress.SelectAll ();
						else 
						{
							m_api["dev,address"]=strAddress;
							return 0;
						}
					}
					else
						EditAddress.SelectAll ();

					// Every failed save falls through to the final return of 0xFFFFFFFF.
					EditAddress.Focus ();
				}
				else 
				{
					string strAddress=(string)m_api["dev,address"];
					bool bSystem=false;
					if ( Group=="guibitdevice" )
						bSystem=true;

					if (strAddress != null && m_api.StringToDeviceItem(usModel,strAddress,ref pDeviceItem,bSystem) == ERRDrv.SUCCESS)
					{
						if (Group != "guidsystemdevice" || m_api.IsSystemDeviceItem(pDeviceItem))
						{
							m_api.DeviceItemToString(usModel,pDeviceItem,ref strAddress,bSystem);
							ushort wBaseAddress;

							wBaseAddress=System.Convert.ToUInt16(pDeviceItem[2]|pDeviceItem[3]<<8);
							string strBaseAddress=(string)m_Tbl[(int)wBaseAddress];

							ushort cpuNum;
							// Byte 7 of the device item holds the CPU or slot number.
							cpuNum=pDeviceItem[7];

							int iDot=0;
							string strAfterCPU;
							if (strBaseAddress != null && strBaseAddress!="") 
							{
								// The prefix must be set before the CPU value. Changing the
								// selection fires ComboDeviceType_SelectedIndexChanged, which
								// resets udCPUNo.Value.
								ComboDeviceType.Text=strBaseAddress;
								udCPUNo.Value=System.Convert.ToDecimal(cpuNum);
								udCPUNo.Text=cpuNum.ToString();
								if (wBaseAddress==131 || wBaseAddress==132) 
								{			// %IX , %QX
									ControlShow("lbCPUNo",false);
									ControlShow("lbSXNo",true);
									udCPUNo.Minimum=1;
									udCPUNo.Maximum=238;
									// The formatted text has one dot after the slot, so everything
									// after that dot is the address. For example "%IX4.12.34"
									// gives "12.34".
									if (cpuNum!=0) 
									{
										iDot=strAddress.IndexOf('.');
										EditAddress.Text=strAddress.Substring(iDot+1);
									}
									else 
									{
										EditAddress.Text=strAddress.Substring(strBaseAddress.Length);
									}
								}
								else 
								{			// other
									ControlShow("lbCPUNo",true);
									ControlShow("lbSXNo",false);
									udCPUNo.Minimum=0;
									udCPUNo.Maximum=7;
									if (cpuNum!=0) 
									{
										iDot=strAddress.IndexOf('.');
										strAfterCPU=strAddress.Substring(iDot+1);
										iDot=strAfterCPU.IndexOf('.');
										EditAddress.Text=strAfterCPU.Substring(iDot+1);
									}
									else 
									{
										EditAddress.Text=strAddress.Substring(strBaseAddress.Length);
									}
								}
								return 0;
							}
						}
					}
					// The stored address is missing, unparsable, of the wrong kind or has an
					// unknown prefix. A default address for the group's device type is stored and
					// the load is run again with it.
					byte DeviceType;
					if (Group == "guidsystemdevice")
						DeviceType = DEVDrv.SYSTEM;
					else if ( Group=="guibitdevice" )
						DeviceType = DEVDrv.BOOL;
					else
						DeviceType = DEVDrv.WORD;
					if (m_api.GetDefaultAddress(usModel,DeviceType,ref pDeviceItem) == ERRDrv.SUCCESS &&
						m_api.DeviceItemToString(usModel,pDeviceItem,ref strAddress,bSystem) == ERRDrv.SUCCESS) 
					{
						m_api["dev,address"]=strAddress;
						return DoDataExchange(bSave);
					}
				}
			}
			catch 
			{
				return 0xFFFFFFFF;
			}
			return 0xFFFFFFFF;
		}

		/// <summary>
		/// Loads the variable data for the model. It returns early, leaving the worksheet list and
		/// tree as they were, when the VAR data fails to initialize or has no entries.
		/// m_TblVAREntryIndex is not cleared here, so repeated calls overwrite the same codes with
		/// the latest index.
		/// </summary>
		public void ControlInitializeVariable(string strGroup, ushort usModel, string strAddress)
		{
			
			m_EXTFile.LoadEXTFile(m_api,32);

			if (m_VARFile.Initialize(m_EXTFile,usModel,false) == false)
				return;
			if (m_VARFile.m_VAREntryCount == 0)
				return;

			VAREntry stVAREntry;
			int iIdx;

			cbWorksheet.Items.Clear();
			if (m_VARFile.m_WorkSheetCount > 0)
			{
				string strWorkSheetName;
				foreach (VarWorksheet stWorkSheet in m_VARFile.m_stWorkSheetList)
				{
					// Worksheet names take the form "Configuration.Resource.Worksheet", or
					// "Resource.Worksheet" when the configuration is empty. DoDataExchangeVariable
					// later strips the same prefix.
					if (stWorkSheet.m_strConfigurationName != "")
						strWorkSheetName = stWorkSheet.m_strConfigurationName + '.' + stWorkSheet.m_strResourceName + '.' + stWorkSheet.m_strWorkSheetName;
					else
						strWorkSheetName = stWorkSheet.m_strResourceName + '.' + stWorkSheet.m_strWorkSheetName;
					cbWorksheet.Items.Add(strWorkSheetName);
				}
				// This fires cbWorksheet_SelectedIndexChanged, which draws the tree with the
				// previous Group. The explicit DrawTree below redraws it with the new group.
				cbWorksheet.SelectedIndex = 0;
			}
			else
				return;

			DrawTree(strGroup,m_VARFile.m_VAREntryList);

			for (iIdx=0; iIdx<m_VARFile.m_VAREntryCount; iIdx++)
			{
				if (m_VARFile.GetVAREntry(iIdx,out stVAREntry))
					m_TblVAREntryIndex[stVAREntry.m_usDeviceCode]=iIdx;
			}

			// The bit selector stays enabled only for the bit group, where tbVarName_TextChanged
			// manages it.
			switch (strGroup)
			{
				case "guidsystemdevice":
					cbVariableBit.Enabled=false;
					break;

				case "guibitdevice":
					break;

				case "guiworddevice":
					cbVariableBit.Enabled=false;
					break;
			}
		}

		/// <summary>
		/// Variable-mode counterpart of DoDataExchange, with the same return convention. It returns
		/// 0xFFFFFFFF when no VAR entries were indexed.
		/// </summary>
		private uint DoDataExchangeVariable(bool bSave)
		{
			if (m_TblVAREntryIndex.Count == 0)
				return 0xFFFFFFFF;
			
			ushort usModel=System.Convert.ToUInt16(m_api["dev,model"]);
			string strVariableName;

			if (bSave)
			{
				bool bSystem=false;
				if ( Group=="guibitdevice" )
					bSystem=true;
				if (bSystem)
				{
					// For example worksheet "Res.Sheet", variable "Var" and bit "5" give
					// "Res.Sheet.Var.5". The bit is appended only when the bit selector is
					// enabled.
					strVariableName = cbWorksheet.Text + '.' + tbVarName.Text;
					if (cbVariableBit.Enabled == true)
						strVariableName = strVariableName + '.' + cbVariableBit.Text;
				}
				else
				{
					strVariableName = cbWorksheet.Text + '.' + tbVarName.Text;
				}
				byte[] DeviceItem=null;
				if (m_api.StringToDeviceItem(usModel,strVariableName,ref DeviceItem,bSystem) == ERRDrv.SUCCESS &&
					m_api.DeviceItemToString(usModel,DeviceItem,ref strVariableName,bSystem) == ERRDrv.SUCCESS) 
				{
					m_api["dev,address"]=strVariableName;
					return 0;
				}
				else
					return 0xFFFFFFFF;
			}
			else
			{
				strVariableName=(string)m_api["dev,address"];
				byte[] DeviceItem=null;
				bool bSystem=false;
				if ( Group=="guibitdevice" )
					bSystem=true;

				if (strVariableName != null && m_api.StringToDeviceItem(usModel,strVariableName,ref DeviceItem,bSystem) == ERRDrv.SUCCESS)
				{
					if (Group != "guidsystemdevice" || m_api.IsSystemDeviceItem(DeviceItem))
					{
						ushort usBaseOfAddress;
						byte ucBitNo;
						uint SelectedDeviceCode;
						string strName=strVariableName;
						// Bytes 2–3 give the base address, used as the key into
						// m_TblVAREntryIndex. Bytes 4–7 give the device code, little-endian. The
						// low five bits of byte 0 give the bit number, 0 to 31.
						usBaseOfAddress=DeviceItem[2];
						usBaseOfAddress |= (ushort)(DeviceItem[3] << 8);
						SelectedDeviceCode=DeviceItem[4];
						SelectedDeviceCode |= (uint)(DeviceItem[5] << 8);
						SelectedDeviceCode |= (uint)(DeviceItem[6] << 16);
						SelectedDeviceCode |= (uint)(DeviceItem[7] << 24);
						ucBitNo=(byte)(DeviceItem[0] & 0x1F);

						VAREntry stVAREntry;
						if (m_TblVAREntryIndex.ContainsKey(usBaseOfAddress))
							m_VARFile.GetVAREntry(System.Convert.ToInt32(m_TblVAREntryIndex[usBaseOfAddress]),out stVAREntry);
						else
							return 0xFFFFFFFF;

						int iBaseDataTypeID;
						iBaseDataTypeID=m_VARFile.GetBaseDataType(stVAREntry.m_usDataType);

						// For a bit address on a variable that is not BOOL, the bit byte is
						// cleared and the item is formatted without the system flag. strName then
						// holds the variable's own name without the bit suffix.
						if (iBaseDataTypeID!=(int)(VARDataType.VARDataTypeID.BOOL))
						{
							if (Group == "guibitdevice")
							{
								DeviceItem[0] = 0;
								if (m_api.DeviceItemToString(usModel,DeviceItem,ref strName,false) != ERRDrv.SUCCESS)
									return 0xFFFFFFFF;
							}
						}
						cbWorksheet.SelectedIndex = stVAREntry.m_usWorkSheet;
						string strConfigurationResourceWorksheet;
						strConfigurationResourceWorksheet = "";
						if (m_VARFile.m_stWorkSheetList[stVAREntry.m_usWorkSheet].m_strConfigurationName != "")
							strConfigurationResourceWorksheet = strConfigurationResourceWorksheet + m_VARFile.m_stWorkSheetList[stVAREntry.m_usWorkSheet].m_strConfigurationName + '.';
						strConfigurationResourceWorksheet = strConfigurationResourceWorksheet + m_VARFile.m_stWorkSheetList[stVAREntry.m_usWorkSheet].m_strResourceName + '.' + m_VARFile.m_stWorkSheetList[stVAREntry.m_usWorkSheet].m_strWorkSheetName;
						// Removes the worksheet prefix and its dot. For example "Res.Sheet.Var"
						// with the 9-character prefix "Res.Sheet" gives "Var". Setting the text
						// fires tbVarName_TextChanged, so the bit list is cleared and disabled
						// afterwards and then rebuilt below.
						tbVarName.Text = strName.Substring(strConfigurationResourceWorksheet.Length + 1);
						cbVariableBit.Items.Clear();
						cbVariableBit.Enabled=false;
						{
							if (m_TblVARFullNames.ContainsKey(tbVarName.Text) )
								tvEntryList.SelectedNode=(TreeNode)m_TblVARFullNames[tbVarName.Text];
						}

						if (bSystem==true && m_TblVARFullNames.ContainsKey(tbVarName.Text) == true )
						{
							TreeNode stTreeNode;
							ushort usDataType;
							long ilIndex;
							stTreeNode=(TreeNode)m_TblVARFullNames[tbVarName.Text];
							usDataType=(ushort)stTreeNode.Tag;

							// A one-unit type offers bits 0 to 15 and selects the parsed bit
							// directly.
							if (m_VARFile.m_stDataTypeList[usDataType].m_usDataTypeSize==1)
							{
								for (ilIndex=0L; ilIndex<16L; ilIndex++)
								{
									cbVariableBit.Items.Add(System.Convert.ToString(ilIndex,10));
								}
								cbVariableBit.SelectedIndex = ucBitNo;
								cbVariableBit.Enabled=true;
							}
							else if (m_VARFile.m_stDataTypeList[usDataType].m_usDataTypeSize==2)
							{
								for (ilIndex=0L; ilIndex<32L; ilIndex++)
								{
									cbVariableBit.Items.Add(System.Convert.ToString(ilIndex,10));
								}
								byte[] DeviceItemBool=null;
								if (m_api.StringToDeviceItem(usModel,strName,ref DeviceItemBool,false) != ERRDrv.SUCCESS)
									return 0xFFFFFFFF;
								uint DeviceCode;
								uint CodeOffset;
								DeviceCode=DeviceItemBool[4];
								DeviceCode |= (uint)(DeviceItemBool[5] << 8);
								DeviceCode |= (uint)(DeviceItemBool[6] << 16);
								DeviceCode |= (uint)(DeviceItemBool[7] << 24);

								// A two-unit type offers bits 0 to 31. If the selected item is one
								// device code above the variable's own code, its bit belongs to
								// the upper half. For example code 101 against base 100 with bit 3
								// selects index 19.
								CodeOffset= SelectedDeviceCode-DeviceCode;
								if (CodeOffset==1 && ucBitNo<16)
									ucBitNo=(byte)(ucBitNo+16);

								cbVariableBit.SelectedIndex = ucBitNo;
								cbVariableBit.Enabled=true;
							}
							else if (m_VARFile.m_stDataTypeList[usDataType].m_usDataTypeSize==0)
							{
								// For a size-0 type the full parsed name is shown, keeping any
								// suffix after the variable name.
								tbVarName.Text=strVariableName.Substring(strConfigurationResourceWorksheet.Length + 1);
							}
						}
						return 0;
					}
				}
				// Same fallback as the direct path. DoDataExchange routes back here as long as
				// rdVariable stays checked.
				byte DeviceType;
				if (Group == "guidsystemdevice")
					DeviceType = DEVDrv.SYSTEM;
				else if ( Group=="guibitdevice" )
					DeviceType = DEVDrv.BOOL;
				else
					DeviceType = DEVDrv.WORD;
				byte[] DefaultAddress=null;
				if (m_api.GetDefaultAddress(usModel,DeviceType,ref DefaultAddress) != ERRDrv.SUCCESS)
					return 0xFFFFFFFF;
				m_api.DeviceItemToString(usModel,DefaultAddress,ref strVariableName,bSystem);
				m_api["dev,address"]=strVariableName;
				return DoDataExchange(bSave);
			}
		}

		private void ShowVariableDialogControls(bool Show)
		{
			pnlVariable.Visible=Show;
		}

		private void ShowDirectDialogControls(bool Show)
		{
			pnlDirect.Visible=Show;
		}

		/// <summary>
		/// True when every bit of the variable mask is set in the base address (bytes 2–3,
		/// little-endian).
		/// </summary>
		private bool IsVariableAddress(byte[] DeviceItem)
		{
			ushort usBaseOfAddress;
			usBaseOfAddress=DeviceItem[2];
			usBaseOfAddress |= (ushort)(DeviceItem[3] << 8);
			if ((usBaseOfAddress & BRAVOLIN_VARFile.BRAVOLIN_VAR_VARIABLE_MASK) == BRAVOLIN_VARFile.BRAVOLIN_VAR_VARIABLE_MASK)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Rebuilds the tree for the selected worksheet only. Entries nested deeper than two levels
		/// are skipped, and the rest are shown sorted by the comparer. Leaves are greyed by group
		/// rule and registered in m_TblVARFullNames. Array and structure roots get children instead
		/// and are not registered themselves.
		/// </summary>
		private void DrawTree(string strGroup, VAREntry[] stVAREntryList)
		{
			tvEntryList.BeginUpdate();
			m_TblVARFullNames.Clear();
			m_TblToolTips.Clear();
			tvEntryList.Nodes.Clear();
			if (ttVarInformation.GetToolTip(tvEntryList) != "")
				ttVarInformation.SetToolTip(tvEntryList, "");

			if (stVAREntryList.Length == 0)
			{
				tvEntryList.EndUpdate();
				return;
			}

			// The buffer is sized for all entries but only partly filled. The filled part is
			// copied out before sorting so that empty slots take no part in the sort.
			BRAVOLIN_VarEntryForSort[] EntryForSortList = new BRAVOLIN_VarEntryForSort[stVAREntryList.Length];
			int sizeOfEntryForSortList = 0;
			int iIdx;

			for (iIdx=0; iIdx<stVAREntryList.Length; iIdx++)
			{
				if (stVAREntryList[iIdx].m_usWorkSheet != cbWorksheet.SelectedIndex)
					continue;
				if (GetNestLevel(stVAREntryList[iIdx].m_usDataType) > 2)
					continue;

				EntryForSortList[sizeOfEntryForSortList].m_strVarName = stVAREntryList[iIdx].m_strVarName;
				EntryForSortList[sizeOfEntryForSortList].m_iIndex=iIdx;
				EntryForSortList[sizeOfEntryForSortList].m_usDataType = stVAREntryList[iIdx].m_usDataType;
				sizeOfEntryForSortList++;
			}

			if (sizeOfEntryForSortList==0)
			{
				tvEntryList.EndUpdate();
				return;
			}

			BRAVOLIN_VarEntryForSort[] SortedEntryList = new BRAVOLIN_VarEntryForSort[sizeOfEntryForSortList];
			System.Array.Copy(EntryForSortList,SortedEntryList,sizeOfEntryForSortList);
			BRAVOLIN_VarEntryComparer varEntryComparer = new BRAVOLIN_VarEntryComparer();
			System.Array.Sort(SortedEntryList,varEntryComparer);

			for (iIdx=0; iIdx<sizeOfEntryForSortList; iIdx++) 
			{
				TreeNode rootNode;
				rootNode=tvEntryList.Nodes.Add(SortedEntryList[iIdx].m_strVarName);
				rootNode.Tag=SortedEntryList[iIdx].m_usDataType;

				VAREntry stVAREntry;
				stVAREntry=stVAREntryList[SortedEntryList[iIdx].m_iIndex];
				string strComment;
				strComment=m_VARFile.m_stDataTypeList[stVAREntry.m_usDataType].m_strName;
				if (stVAREntry.m_strComment!=null &&
					stVAREntry.m_strComment.Length > 0)
					strComment += '\n' + stVAREntry.m_strComment;
				m_TblToolTips[rootNode]=strComment;

				if (m_VARFile.m_stDataTypeList[stVAREntry.m_usDataType].m_usArraySize>0)
				{
					AddArrayItemsToNode(strGroup,rootNode,m_VARFile.m_stDataTypeList[stVAREntry.m_usDataType]);
				}
				else if (m_VARFile.m_stDataTypeList[stVAREntry.m_usDataType].m_sSubItemsInfo>0)
				{
					AddSubItemsToNode(strGroup,rootNode,m_VARFile.m_stDataTypeList[stVAREntry.m_usDataType].m_stSubItems);
				}
				else
				{
					switch (strGroup)
					{
						// In the system group a leaf is grey unless its type size is 1 and its
						// device type is 0x80 or 0x81. The bit group greys REAL and the word group
						// greys BOOL. Grey nodes are still registered but ignored on double-click.
						case "guidsystemdevice":
							if (m_VARFile.m_stDataTypeList[stVAREntry.m_usDataType].m_usDataTypeSize != 1)
							{
								rootNode.ForeColor = System.Drawing.Color.LightGray;
							}
							if (stVAREntry.m_ucDeviceType != 0x80 && stVAREntry.m_ucDeviceType != 0x81)
							{
								rootNode.ForeColor = System.Drawing.Color.LightGray;
							}
							break;

						case "guibitdevice":
							if (stVAREntry.m_usDataType == (ushort)VARDataType.VARDataTypeID.REAL)
							{
								rootNode.ForeColor = System.Drawing.Color.LightGray;
							}
							break;
						case "guiworddevice":
							if (stVAREntry.m_usDataType == (ushort)VARDataType.VARDataTypeID.BOOL)
							{
								rootNode.ForeColor = System.Drawing.Color.LightGray;
							}
							break;
					}
					m_TblVARFullNames[stVAREntry.m_strVarName]=rootNode;
				}
			}
			tvEntryList.EndUpdate();
		}

		/// <summary>
		/// Adds one node per structure member and recurses into nested arrays and structures.
		/// Leaves are keyed by FullPath, for example "Motor.Speed". Unlike DrawTree, the
		/// system-group rule here checks only the type size.
		/// </summary>
		private void AddSubItemsToNode(string strGroup, TreeNode trParentNode, VARSubItem[] stSubItemList)
		{
			TreeNode trNode;
			foreach (VARSubItem stSubItem in stSubItemList)
			{
				trNode=new TreeNode(stSubItem.m_strName);
				trParentNode.Nodes.Add(trNode);
				trNode.Tag=stSubItem.m_usDataType;
				string strComment;
				strComment=m_VARFile.m_stDataTypeList[stSubItem.m_usDataType].m_strName;
				m_TblToolTips[trNode]=strComment;

				if (m_VARFile.m_stDataTypeList[stSubItem.m_usDataType].m_usArraySize>0)
				{
					AddArrayItemsToNode(strGroup,trNode,m_VARFile.m_stDataTypeList[stSubItem.m_usDataType]);
				}
				else if (m_VARFile.m_stDataTypeList[stSubItem.m_usDataType].m_sSubItemsInfo>0)
				{
					AddSubItemsToNode(strGroup,trNode,m_VARFile.m_stDataTypeList[stSubItem.m_usDataType].m_stSubItems);
				}
				else
				{
					switch (strGroup)
					{
						case "guidsystemdevice":
							if (m_VARFile.m_stDataTypeList[stSubItem.m_usDataType].m_usDataTypeSize != 1)
							{
								trNode.ForeColor = System.Drawing.Color.LightGray;
							}
							break;

						case "guibitdevice":
							if (stSubItem.m_usDataType == (ushort)VARDataType.VARDataTypeID.REAL)
							{
								trNode.ForeColor = System.Drawing.Color.LightGray;
							}
							break;
						case "guiworddevice":
							if (stSubItem.m_usDataType == (ushort)VARDataType.VARDataTypeID.BOOL)
							{
								trNode.ForeColor = System.Drawing.Color.LightGray;
							}
							break;
					}
					m_TblVARFullNames[trNode.FullPath]=trNode;
				}
			}
		}

		/// <summary>
		/// Adds one node per element, labelled with an index that starts at m_sSubItemsInfo and is
		/// zero-padded to the width of (size−1). For example size 10 with start 1 gives width 1 and
		/// labels "[1]" to "[10]". Size 12 with start 0 gives "[00]" to "[11]".
		/// </summary>
		private void AddArrayItemsToNode(string strGroup, TreeNode trParentNode, VARDataType stDataType)
		{
			if (stDataType.m_usArraySize == 0)
				return;

			TreeNode trNode;
			int ilPaddingLength;
			ilPaddingLength=(stDataType.m_usArraySize-1).ToString().Length;
			string strFormatString;
			strFormatString = "D" + ilPaddingLength.ToString();
			for (int iIdx=0; iIdx<stDataType.m_usArraySize; iIdx++)
			{
				string strArrayIndex;
				strArrayIndex = "[" + (iIdx+stDataType.m_sSubItemsInfo).ToString(strFormatString) + "]";
				trNode = new TreeNode(strArrayIndex);
				trParentNode.Nodes.Add(trNode);
				trNode.Tag = stDataType.m_usArrayType;
				string strComment;
				strComment=m_VARFile.m_stDataTypeList[stDataType.m_usArrayType].m_strName;
				m_TblToolTips[trNode]=strComment;

				if (m_VARFile.m_stDataTypeList[stDataType.m_usArrayType].m_usArraySize>0)
				{
					AddArrayItemsToNode(strGroup,trNode,m_VARFile.m_stDataTypeList[stDataType.m_usArrayType]);
				}
				else if (m_VARFile.m_stDataTypeList[stDataType.m_usArrayType].m_sSubItemsInfo>0)
				{
					AddSubItemsToNode(strGroup,trNode,m_VARFile.m_stDataTypeList[stDataType.m_usArrayType].m_stSubItems);
				}
				else
				{
					switch (strGroup)
					{
						case "guidsystemdevice":
							if (m_VARFile.m_stDataTypeList[stDataType.m_usArrayType].m_usDataTypeSize != 1)
							{
								trNode.ForeColor = System.Drawing.Color.LightGray;
							}
							break;

						case "guibitdevice":
							if (stDataType.m_usArrayType == (ushort)VARDataType.VARDataTypeID.REAL)
							{
								trNode.ForeColor = System.Drawing.Color.LightGray;
							}
							break;
						case "guiworddevice":
							if (stDataType.m_usArrayType == (ushort)VARDataType.VARDataTypeID.BOOL)
							{
								trNode.ForeColor = System.Drawing.Color.LightGray;
							}
							break;
					}
					m_TblVARFullNames[trNode.FullPath]=trNode;
				}
			}
		}
		/// <summary>
		/// A scalar counts 0, an array counts 1 more than its element type, and a structure counts
		/// 1 more than its deepest member. For example an array of structures of scalars gives 2,
		/// the deepest level DrawTree accepts.
		/// </summary>
		private int GetNestLevel(ushort usDataType)
		{
			int iNestLevel = 0;

			VARDataType Dtype;
			Dtype=m_VARFile.m_stDataTypeList[usDataType];
			if (Dtype.m_usArraySize > 0)
			{
				iNestLevel = 1 + GetNestLevel(Dtype.m_usArrayType);
			}
			else if (Dtype.m_sSubItemsInfo > 0)
			{
				int iMax = 0;
				int iRet;
				int iIdx;
				for (iIdx=0; iIdx<Dtype.m_sSubItemsInfo; iIdx++)
				{
					iRet = GetNestLevel(Dtype.m_stSubItems[iIdx].m_usDataType);
					if (iRet > iMax)
						iMax = iRet;
				}
				iNestLevel = 1 + iMax;
			}
			return iNestLevel;
		}

		/// <summary>
		/// Copies the node's dotted path into tbVarName, which in turn updates the bit selector.
		/// Grey nodes and empty paths are ignored.
		/// </summary>
		private void tvEntryList_DoubleClick(object sender, System.EventArgs e)
		{
			TreeNode tn=tvEntryList.SelectedNode;
			if (tn == null)
				return;
			string strFullPath=tn.FullPath;
			if (strFullPath=="")
				return;
			if (tn.ForeColor == System.Drawing.Color.LightGray)
				return;
			tbVarName.Text=strFullPath;
		}

		private void cbWorksheet_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Uses the Group property, so it draws with the previous group while the Group setter
			// is still running.
			DrawTree(Group,m_VARFile.m_VAREntryList);
		}

		private void cbWorksheet_MouseLeave(object sender, System.EventArgs e)
		{
			if (ttVarInformation.GetToolTip(cbWorksheet) != "")
				ttVarInformation.SetToolTip(cbWorksheet,"");
		}

		/// <summary>
		/// Shows the full worksheet name as a tooltip only while the list is closed. SetToolTip is
		/// called only when the text differs.
		/// </summary>
		private void cbWorksheet_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			string strToolTip="";
			if (!cbWorksheet.DroppedDown)
				strToolTip=cbWorksheet.Text;
			if (ttVarInformation.GetToolTip(cbWorksheet) != strToolTip)
				ttVarInformation.SetToolTip(cbWorksheet,strToolTip);
		}

		private void tvEntryList_MouseLeave(object sender, System.EventArgs e)
		{
			if (ttVarInformation.GetToolTip(tvEntryList) != "")
				ttVarInformation.SetToolTip(tvEntryList,"");
		}

		/// <summary>
		/// Shows the tooltip stored for the node under the cursor, or none.
		/// </summary>
		private void tvEntryList_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TreeNode tn=tvEntryList.GetNodeAt(e.X,e.Y);
			string strToolTip;
			if (tn != null && m_TblToolTips.ContainsKey(tn))
				strToolTip=(string)m_TblToolTips[tn];
			else
				strToolTip="";
			if (ttVarInformation.GetToolTip(tvEntryList) != strToolTip)
				ttVarInformation.SetToolTip(tvEntryList,strToolTip);
		}

		/// <summary>
		/// For the bit group only. A standard-type variable of size 1 offers bits 0–15 and size 2
		/// offers 0–31, with bit 0 selected. Any other name disables the selector.
		/// </summary>
		private void tbVarName_TextChanged(object sender, System.EventArgs e)
		{
			if (Group != "guibitdevice") return;
			cbVariableBit.Items.Clear();
			if (m_TblVARFullNames.ContainsKey(tbVarName.Text) == true )
			{
				TreeNode stTreeNode=(TreeNode)m_TblVARFullNames[tbVarName.Text];
				if ( (ushort)stTreeNode.Tag < m_VARFile.m_StandardDataTypesCount)
				{
					if (m_VARFile.m_stDataTypeList[(ushort)stTreeNode.Tag].m_usDataTypeSize==1)
					{
						for (long ilIndex=0; ilIndex<16L; ilIndex++)
						{
							cbVariableBit.Items.Add(System.Convert.ToString(ilIndex,10));
						}
						cbVariableBit.SelectedIndex=0;
						cbVariableBit.Enabled=true;
						return;
					}
					else if (m_VARFile.m_stDataTypeList[(ushort)stTreeNode.Tag].m_usDataTypeSize==2)
					{
						for (long ilIndex=0; ilIndex<32L; ilIndex++)
						{
							cbVariableBit.Items.Add(System.Convert.ToString(ilIndex,10));
						}
						cbVariableBit.SelectedIndex=0;
						cbVariableBit.Enabled=true;
						return;
					}
				}
			}
			cbVariableBit.Enabled=false;
		}

		/// <summary>
		/// Both radio buttons share one parent, so this fires on either change. Returning to direct
		/// mode reloads the direct controls from the stored address.
		/// </summary>
		private void rdVariable_CheckedChanged(object sender, System.EventArgs e)
		{
			ShowDirectDialogControls(rdDirectAddress.Checked);
			ShowVariableDialogControls(rdVariable.Checked);
			if (rdDirectAddress.Checked==true)
				DoDataExchange(false);
		}

		private void rdAddress_CheckedChanged(object sender, System.EventArgs e)
		{
			ShowDirectDialogControls(rdDirectAddress.Checked);
			ShowVariableDialogControls(rdVariable.Checked);
			if (rdDirectAddress.Checked==true)
				DoDataExchange(false);
		}

		/// <summary>
		/// I/Q prefixes take a slot number from 1 to 238, defaulting to 1, labelled by lbSXNo.
		/// Memory prefixes take a CPU number from 0 to 7, defaulting to 0, labelled by lbCPUNo.
		/// </summary>
		private void ComboDeviceType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch (ComboDeviceType.Text) 
			{
				case "%IX":
				case "%IW":
				case "%QX":
				case "%QW":
					ControlShow("lbCPUNo",false);
					ControlShow("lbSXNo",true);
					udCPUNo.Minimum=1;
					udCPUNo.Maximum=238;
					udCPUNo.Value=1;
					break;
				case "%MX1.":
				case "%MW1.":
				case "%MX3.":
				case "%MW3.":
				case "%MX10.":
				case "%MW10.":
					ControlShow("lbCPUNo",true);
					ControlShow("lbSXNo",false);
					udCPUNo.Minimum=0;
					udCPUNo.Maximum=7;
					udCPUNo.Value=0;
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Deletes the selection, or the single character before the caret when nothing is
		/// selected. For example "123" with the caret at 2 becomes "13" with the caret at 1. At
		/// position 0 with no selection nothing changes.
		/// </summary>
		private void BtnBack_Click(object sender, System.EventArgs e)
		{
			int iStart=EditAddress.SelectionStart;
			int iLen=EditAddress.SelectionLength;
			string strEdit=EditAddress.Text;

			if (iLen==0 && iStart==0)
			{
				EditAddress.Select(0,0);
				EditAddress.Focus();
				return;
			}

			if (iLen<=0) 
			{
				iLen=1;
				iStart--;
			}
			strEdit=strEdit.Remove(iStart,iLen);
			EditAddress.Text=strEdit;
			EditAddress.Select(iStart,0);
			EditAddress.Focus();
		}

		private void BtnDot_Click(object sender, System.EventArgs e)
		{
			AddAddressString(".");
		}

		private void BtnClr_Click(object sender, System.EventArgs e)
		{
			EditAddress.Text="";
			EditAddress.Focus();
		}

		private void Btn7_Click(object sender, System.EventArgs e)
		{
			AddAddressString("7");
		}

		private void Btn8_Click(object sender, System.EventArgs e)
		{
			AddAddressString("8");
		}

		private void Btn9_Click(object sender, System.EventArgs e)
		{
			AddAddressString("9");
		}

		private void Btn4_Click(object sender, System.EventArgs e)
		{
			AddAddressString("4");
		}

		private void Btn5_Click(object sender, System.EventArgs e)
		{
			AddAddressString("5");
		}

		private void Btn6_Click(object sender, System.EventArgs e)
		{
			AddAddressString("6");
		}

		private void Btn1_Click(object sender, System.EventArgs e)
		{
			AddAddressString("1");
		}


		private void Btn2_Click(object sender, System.EventArgs e)
		{
			AddAddressString("2");
		}

		private void Btn3_Click(object sender, System.EventArgs e)
		{
			AddAddressString("3");
		}

		private void Btn0_Click(object sender, System.EventArgs e)
		{
			AddAddressString("0");
		}

		private void BtnEnt_Click(object sender, System.EventArgs e)
		{
			BtnEnt_Click();
		}

		/// <summary>
		/// Variable mode needs a non-empty name. Direct mode needs a selected prefix, a CPU text
		/// within the current range and a non-empty address. On a successful save the closed event
		/// is raised; every other outcome selects the offending field, focuses it and beeps.
		/// </summary>
		private void BtnEnt_Click()
		{
			if (rdVariable.Checked == true)
			{
				if (tbVarName.Text.Length > 0)
				{
					if (UpdateData(true) == 0)
					{
						PerformClosed(this,new EventArgs());
						return;
					}
				}
				tbVarName.SelectAll();
				tbVarName.Focus();
				MessageBeep(0);
			}
			else
			{
				if (ComboDeviceType.SelectedIndex == -1)
				{
					ComboDeviceType.SelectAll();
					ComboDeviceType.Focus();
					MessageBeep(0);
					return;
				}

				uint ilCheck=System.Convert.ToUInt32(udCPUNo.Text);
				if (	ilCheck < udCPUNo.Minimum
					| 	ilCheck > udCPUNo.Maximum) 
				{
					udCPUNo.Select();
					udCPUNo.Focus();
					MessageBeep(0);
					return;
				}
				if (EditAddress.Text.Length > 0)
				{
					if (UpdateData(true) == 0)
					{
						PerformClosed(this,new EventArgs());
						return;
					}
				}
				EditAddress.SelectAll();
				EditAddress.Focus();
				MessageBeep(0);
			}
		}
		/// <summary>
		/// Replaces any selection with strAdd, or inserts it at the caret, and leaves the caret
		/// after the insert. For example "12" with the caret at 2 and "3" gives "123" with the
		/// caret at 3.
		/// </summary>
		private void AddAddressString(string strAdd)
		{
			int iStart=EditAddress.SelectionStart;
			int iLen=EditAddress.SelectionLength;
			string strEdit=EditAddress.Text;

			if (iLen>0)
			{
				strEdit=strEdit.Remove(iStart,iLen);
			}
			strEdit=strEdit.Insert(iStart,strAdd);
			EditAddress.Text=strEdit;
			EditAddress.Select(iStart+strAdd.Length,0);
			EditAddress.Focus();
		}
	}
}
