/*
 * Runs a modal editor for a variable file. Initialize loads the model through m_VARFile and copies
 * its variable entries into m_MyVAREntryList. The form's Load event then fills the worksheet combo
 * box, selects the variable view and builds m_VarNameTable, which maps "worksheet.name" keys to
 * indices in that copy. The tree shows the variables of the selected worksheet, the arrays, the
 * structures or the worksheets; the add, edit and delete handlers change the copy, while worksheet
 * and data-type changes go straight into m_VARFile. CSV import stages variables in
 * m_ImpVAREntryList and m_ImpVarNameTable and commits them only on success, and IEC import adds
 * data types that are rolled back from backups on cancel or failure. Changes set m_iFileChanged,
 * and OK validates a renamed file, offers to save through SaveVARFile and closes.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using EditDriver;

namespace BradeVel.Drivers.BRAVOLIN
{
	/// <summary>
	/// The caller must call Initialize before showing the form, since Load, DrawTree, AddVAREntry
	/// and the add handlers read m_VARFile, m_EXTFile and m_XMLSettings as Initialize leaves them.
	/// </summary>
	public class BRAVOLIN_VarEntryList : System.Windows.Forms.Form
	{
		// ListTypes, to identify which list is being used right now.
		private const int VARIABLE_LIST = 0;
		/// <summary>
		/// The list-type values are compared directly with cbListType.SelectedIndex, so they must
		/// follow the order of the four items InitializeComponent adds to that combo box.
		/// </summary>
		private const int STRUCTURE_LIST = 1;
		private const int ARRAY_LIST = 2;
		private const int WORKSHEET_LIST = 3;

		private System.Windows.Forms.Button btView;
		private System.Windows.Forms.TextBox tbVarFileName;
		private System.Windows.Forms.Label lbVariableDataName;
		private System.Windows.Forms.ComboBox cbListType;
		private System.Windows.Forms.Label lbListType;
		private System.Windows.Forms.ComboBox cbWorksheet;
		private System.Windows.Forms.Label lbWorkSheet;
		private System.Windows.Forms.TreeView tvEntryList;
		private System.Windows.Forms.Button btEditVar;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btAdd;
		private System.Windows.Forms.Button btImport;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btOK;
		/// <summary>
		/// Variable required by Designer.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// SaveFileDialog required for exporting
		/// </summary>
		private System.Windows.Forms.SaveFileDialog SaveFileDialog;
		/// <summary>
		/// Variable for creating tooltip
		/// </summary>
		private System.Windows.Forms.ToolTip ttVarInformation;

		/// <summary>
		/// Its FileName, set when btImport_Click shows it, is read afterwards by ImportFile,
		/// ImportCSVFile and LogFailedData; LogFailedData derives the default log file name from
		/// it.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog ImportFileDialog;

		/// <summary>
		/// Initialization information for Overwrite option
		/// </summary>
		enum OVERWRITE_OPTIONS {OVERWRITE_ASK=0, OVERWRITE_ALL, OVERWRITE_NONE};

		/// <summary>
		/// Enum to help keep track if the File is being imported from CSV or IEC.
		/// </summary>
		private enum RESULT_IMPORT {SUCCESS=0, CANCEL, FAILURE};

		/// <summary>
		/// VAREntry count before a Variable is possibly added,
		/// in case of cancel this will be the original value,
		/// if confirmed this will have the new VAREntry count.
		/// </summary>
		private int m_VAREntryCount;

		/// <summary>
		/// Handle to the EXT File class
		/// </summary>
		private BRAVOLIN_EXTFile m_EXTFile;

		/// <summary>
		/// Handle to the XML file class
		/// </summary>
		private BRAVOLIN_XMLFile m_XMLSettings;

		/// <summary>
		/// Get the information from the VARFile.
		/// </summary>
		private VAREntry[] m_MyVAREntryList;

		/// <summary>
		///  ResourceManager to enable localization
		/// </summary>
		private ResourceManager m_rmString;

		/// <summary>
		/// Overwrite option setting for importing CSV;
		/// </summary>
		private int m_OverWriteMode;

		/// <summary>
		/// Counter which shows the number of failure during CSV import.
		/// </summary>
		private int m_ImportFailCount;

		/// <summary>
		/// Counter which shows the number of VAREntry added by import.
		/// </summary>
		private int m_ImportDataTypeCount;

		/// <summary>
		/// ArrayList of varables for which import failed.
		/// </summary>
		private ArrayList m_FailedVariablesLog;

		/// <summary>
		/// FileName of the Variable File. The class will store this value when imported,
		/// the load will supply this as filename.
		/// </summary>
		public string m_strVARFileName;

		/// <summary>
		/// Handle to the VAR File class.
		/// </summary>
		public BRAVOLIN_VARFile m_VARFile;

		/// <summary>
		/// Current type of Model for which editing is being done, eg. GXRF64, GXTF64K etc.
		/// </summary>
		public ushort m_usModel;

		/// <summary>
		/// Rename Support
		/// </summary>
		public bool m_bSupportRenameVariable;

		/// <summary>
		/// False puts the form into view-only mode: Initialize disables the editing controls and
		/// hides OK, and the flag is passed on to the child editors, directly or folded into
		/// bSupportEdit.
		/// </summary>
		private bool m_bEnableEdit = true;


		/// <summary>
		/// -1: modified, -2: only name was changed (not a structure change).
		/// </summary>
		int m_iFileChanged;

		/// <summary>
		/// HashTable to store Key = usWorkSheet.VarName(Do not include bit) and Value = Index of the VAREntryList.
		/// </summary>
		Hashtable m_VarNameTable;

		/// <summary>
		/// To store the imported variable until BRAVOLIN_VarEntryList saves the variable.
		/// </summary>
		private  VAREntry[] m_ImpVAREntryList;

		/// <summary>
		/// To store the count of imported variables
		/// </summary>
		private int m_ImpVAREntryCount;

		/// <summary>
		/// Hash table for imported variable File.
		/// </summary>
		private Hashtable m_ImpVarNameTable;
		

		/// <summary>
		/// Default Constructor, so as not to bind the caller to to VARFile.
		/// </summary>
		public BRAVOLIN_VarEntryList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Starts empty; SyncVarNameTable fills it on Load once the entry list exists, and the
			// add, modify and remove methods keep it in step with m_MyVAREntryList.
			m_VarNameTable = new Hashtable();

			// The staging table, list and count stay null and zero outside a CSV import;
			// AddImpVAREntry returns false while the list is null.
			m_ImpVarNameTable = null;
			m_ImpVAREntryCount = 0;
			m_ImpVAREntryList = null;

			m_EXTFile = null;
			m_XMLSettings = null;
			// m_EXTFile and m_XMLSettings are set later by Initialize; m_VARFile is created here,
			// and Initialize loads the model into this same object.
			m_VARFile = new BRAVOLIN_VARFile();

			// ResourceManager for Displaying Strings as per Localize
			string strLocation = string.Format("{0}.String", this.GetType().Namespace);
			// The base name is "<namespace>.String", here "BradeVel.Drivers.BRAVOLIN.String".
			m_rmString = new ResourceManager(strLocation, Assembly.GetExecutingAssembly());

			// Each import resets this to OVERWRITE_ASK again, so an "apply to all" choice lasts
			// only for one import.
			m_OverWriteMode = (int)OVERWRITE_OPTIONS.OVERWRITE_ASK;

			// The failure log and both counters are cleared at the start of each import and read
			// by the completion messages and LogFailedData.
			m_FailedVariablesLog = new ArrayList();
			m_ImportFailCount = 0;
			m_ImportDataTypeCount = 0;

			// 0 marks the file as unchanged; SetFileChanged uses -1 for a structural change and -2
			// for a rename-only change.
			ResetFileChanged();
		}

		/// <summary>
		/// Disposes the designer container, which owns the tooltip, before the base form releases
		/// its controls.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BRAVOLIN_VarEntryList));
			this.btView = new System.Windows.Forms.Button();
			this.tbVarFileName = new System.Windows.Forms.TextBox();
			this.lbVariableDataName = new System.Windows.Forms.Label();
			this.cbListType = new System.Windows.Forms.ComboBox();
			this.lbListType = new System.Windows.Forms.Label();
			this.cbWorksheet = new System.Windows.Forms.ComboBox();
			this.lbWorkSheet = new System.Windows.Forms.Label();
			this.tvEntryList = new System.Windows.Forms.TreeView();
			this.btEditVar = new System.Windows.Forms.Button();
			this.btDelete = new System.Windows.Forms.Button();
			this.btAdd = new System.Windows.Forms.Button();
			this.btImport = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.btOK = new System.Windows.Forms.Button();
			this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.ttVarInformation = new System.Windows.Forms.ToolTip(this.components);
			this.ImportFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// btView
			// 
			this.btView.AccessibleDescription = resources.GetString("btView.AccessibleDescription");
			this.btView.AccessibleName = resources.GetString("btView.AccessibleName");
			this.btView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btView.Anchor")));
			this.btView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btView.BackgroundImage")));
			this.btView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btView.Dock")));
			this.btView.Enabled = ((bool)(resources.GetObject("btView.Enabled")));
			this.btView.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btView.FlatStyle")));
			this.btView.Font = ((System.Drawing.Font)(resources.GetObject("btView.Font")));
			this.btView.Image = ((System.Drawing.Image)(resources.GetObject("btView.Image")));
			this.btView.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btView.ImageAlign")));
			this.btView.ImageIndex = ((int)(resources.GetObject("btView.ImageIndex")));
			this.btView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btView.ImeMode")));
			this.btView.Location = ((System.Drawing.Point)(resources.GetObject("btView.Location")));
			this.btView.Name = "btView";
			this.btView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btView.RightToLeft")));
			this.btView.Size = ((System.Drawing.Size)(resources.GetObject("btView.Size")));
			this.btView.TabIndex = ((int)(resources.GetObject("btView.TabIndex")));
			this.btView.Text = resources.GetString("btView.Text");
			this.btView.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btView.TextAlign")));
			this.ttVarInformation.SetToolTip(this.btView, resources.GetString("btView.ToolTip"));
			this.btView.Visible = ((bool)(resources.GetObject("btView.Visible")));
			this.btView.Click += new System.EventHandler(this.btView_Click);
			// 
			// tbVarFileName
			// 
			this.tbVarFileName.AccessibleDescription = resources.GetString("tbVarFileName.AccessibleDescription");
			this.tbVarFileName.AccessibleName = resources.GetString("tbVarFileName.AccessibleName");
			this.tbVarFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbVarFileName.Anchor")));
			this.tbVarFileName.AutoSize = ((bool)(resources.GetObject("tbVarFileName.AutoSize")));
			this.tbVarFileName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbVarFileName.BackgroundImage")));
			this.tbVarFileName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbVarFileName.Dock")));
			this.tbVarFileName.Enabled = ((bool)(resources.GetObject("tbVarFileName.Enabled")));
			this.tbVarFileName.Font = ((System.Drawing.Font)(resources.GetObject("tbVarFileName.Font")));
			this.tbVarFileName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbVarFileName.ImeMode")));
			this.tbVarFileName.Location = ((System.Drawing.Point)(resources.GetObject("tbVarFileName.Location")));
			this.tbVarFileName.MaxLength = ((int)(resources.GetObject("tbVarFileName.MaxLength")));
			this.tbVarFileName.Multiline = ((bool)(resources.GetObject("tbVarFileName.Multiline")));
			this.tbVarFileName.Name = "tbVarFileName";
			this.tbVarFileName.PasswordChar = ((char)(resources.GetObject("tbVarFileName.PasswordChar")));
			this.tbVarFileName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbVarFileName.RightToLeft")));
			this.tbVarFileName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbVarFileName.ScrollBars")));
			this.tbVarFileName.Size = ((System.Drawing.Size)(resources.GetObject("tbVarFileName.Size")));
			this.tbVarFileName.TabIndex = ((int)(resources.GetObject("tbVarFileName.TabIndex")));
			this.tbVarFileName.Text = resources.GetString("tbVarFileName.Text");
			this.tbVarFileName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbVarFileName.TextAlign")));
			this.ttVarInformation.SetToolTip(this.tbVarFileName, resources.GetString("tbVarFileName.ToolTip"));
			this.tbVarFileName.Visible = ((bool)(resources.GetObject("tbVarFileName.Visible")));
			this.tbVarFileName.WordWrap = ((bool)(resources.GetObject("tbVarFileName.WordWrap")));
			// 
			// lbVariableDataName
			// 
			this.lbVariableDataName.AccessibleDescription = resources.GetString("lbVariableDataName.AccessibleDescription");
			this.lbVariableDataName.AccessibleName = resources.GetString("lbVariableDataName.AccessibleName");
			this.lbVariableDataName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbVariableDataName.Anchor")));
			this.lbVariableDataName.AutoSize = ((bool)(resources.GetObject("lbVariableDataName.AutoSize")));
			this.lbVariableDataName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbVariableDataName.Dock")));
			this.lbVariableDataName.Enabled = ((bool)(resources.GetObject("lbVariableDataName.Enabled")));
			this.lbVariableDataName.Font = ((System.Drawing.Font)(resources.GetObject("lbVariableDataName.Font")));
			this.lbVariableDataName.Image = ((System.Drawing.Image)(resources.GetObject("lbVariableDataName.Image")));
			this.lbVariableDataName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbVariableDataName.ImageAlign")));
			this.lbVariableDataName.ImageIndex = ((int)(resources.GetObject("lbVariableDataName.ImageIndex")));
			this.lbVariableDataName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbVariableDataName.ImeMode")));
			this.lbVariableDataName.Location = ((System.Drawing.Point)(resources.GetObject("lbVariableDataName.Location")));
			this.lbVariableDataName.Name = "lbVariableDataName";
			this.lbVariableDataName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbVariableDataName.RightToLeft")));
			this.lbVariableDataName.Size = ((System.Drawing.Size)(resources.GetObject("lbVariableDataName.Size")));
			this.lbVariableDataName.TabIndex = ((int)(resources.GetObject("lbVariableDataName.TabIndex")));
			this.lbVariableDataName.Text = resources.GetString("lbVariableDataName.Text");
			this.lbVariableDataName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbVariableDataName.TextAlign")));
			this.ttVarInformation.SetToolTip(this.lbVariableDataName, resources.GetString("lbVariableDataName.ToolTip"));
			this.lbVariableDataName.Visible = ((bool)(resources.GetObject("lbVariableDataName.Visible")));
			// 
			// cbListType
			// 
			this.cbListType.AccessibleDescription = resources.GetString("cbListType.AccessibleDescription");
			this.cbListType.AccessibleName = resources.GetString("cbListType.AccessibleName");
			this.cbListType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbListType.Anchor")));
			this.cbListType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbListType.BackgroundImage")));
			this.cbListType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbListType.Dock")));
			this.cbListType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbListType.Enabled = ((bool)(resources.GetObject("cbListType.Enabled")));
			this.cbListType.Font = ((System.Drawing.Font)(resources.GetObject("cbListType.Font")));
			this.cbListType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbListType.ImeMode")));
			this.cbListType.IntegralHeight = ((bool)(resources.GetObject("cbListType.IntegralHeight")));
			this.cbListType.ItemHeight = ((int)(resources.GetObject("cbListType.ItemHeight")));
			this.cbListType.Items.AddRange(new object[] {
															resources.GetString("cbListType.Items"),
															resources.GetString("cbListType.Items1"),
															resources.GetString("cbListType.Items2"),
															resources.GetString("cbListType.Items3")});
			this.cbListType.Location = ((System.Drawing.Point)(resources.GetObject("cbListType.Location")));
			this.cbListType.MaxDropDownItems = ((int)(resources.GetObject("cbListType.MaxDropDownItems")));
			this.cbListType.MaxLength = ((int)(resources.GetObject("cbListType.MaxLength")));
			this.cbListType.Name = "cbListType";
			this.cbListType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbListType.RightToLeft")));
			this.cbListType.Size = ((System.Drawing.Size)(resources.GetObject("cbListType.Size")));
			this.cbListType.TabIndex = ((int)(resources.GetObject("cbListType.TabIndex")));
			this.cbListType.Text = resources.GetString("cbListType.Text");
			this.ttVarInformation.SetToolTip(this.cbListType, resources.GetString("cbListType.ToolTip"));
			this.cbListType.Visible = ((bool)(resources.GetObject("cbListType.Visible")));
			this.cbListType.SelectedIndexChanged += new System.EventHandler(this.cbListType_SelectedIndexChanged);
			// 
			// lbListType
			// 
			this.lbListType.AccessibleDescription = resources.GetString("lbListType.AccessibleDescription");
			this.lbListType.AccessibleName = resources.GetString("lbListType.AccessibleName");
			this.lbListType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbListType.Anchor")));
			this.lbListType.AutoSize = ((bool)(resources.GetObject("lbListType.AutoSize")));
			this.lbListType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbListType.Dock")));
			this.lbListType.Enabled = ((bool)(resources.GetObject("lbListType.Enabled")));
			this.lbListType.Font = ((System.Drawing.Font)(resources.GetObject("lbListType.Font")));
			this.lbListType.Image = ((System.Drawing.Image)(resources.GetObject("lbListType.Image")));
			this.lbListType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbListType.ImageAlign")));
			this.lbListType.ImageIndex = ((int)(resources.GetObject("lbListType.ImageIndex")));
			this.lbListType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbListType.ImeMode")));
			this.lbListType.Location = ((System.Drawing.Point)(resources.GetObject("lbListType.Location")));
			this.lbListType.Name = "lbListType";
			this.lbListType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbListType.RightToLeft")));
			this.lbListType.Size = ((System.Drawing.Size)(resources.GetObject("lbListType.Size")));
			this.lbListType.TabIndex = ((int)(resources.GetObject("lbListType.TabIndex")));
			this.lbListType.Text = resources.GetString("lbListType.Text");
			this.lbListType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbListType.TextAlign")));
			this.ttVarInformation.SetToolTip(this.lbListType, resources.GetString("lbListType.ToolTip"));
			this.lbListType.Visible = ((bool)(resources.GetObject("lbListType.Visible")));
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
			// 
			// lbWorkSheet
			// 
			this.lbWorkSheet.AccessibleDescription = resources.GetString("lbWorkSheet.AccessibleDescription");
			this.lbWorkSheet.AccessibleName = resources.GetString("lbWorkSheet.AccessibleName");
			this.lbWorkSheet.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbWorkSheet.Anchor")));
			this.lbWorkSheet.AutoSize = ((bool)(resources.GetObject("lbWorkSheet.AutoSize")));
			this.lbWorkSheet.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbWorkSheet.Dock")));
			this.lbWorkSheet.Enabled = ((bool)(resources.GetObject("lbWorkSheet.Enabled")));
			this.lbWorkSheet.Font = ((System.Drawing.Font)(resources.GetObject("lbWorkSheet.Font")));
			this.lbWorkSheet.Image = ((System.Drawing.Image)(resources.GetObject("lbWorkSheet.Image")));
			this.lbWorkSheet.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWorkSheet.ImageAlign")));
			this.lbWorkSheet.ImageIndex = ((int)(resources.GetObject("lbWorkSheet.ImageIndex")));
			this.lbWorkSheet.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbWorkSheet.ImeMode")));
			this.lbWorkSheet.Location = ((System.Drawing.Point)(resources.GetObject("lbWorkSheet.Location")));
			this.lbWorkSheet.Name = "lbWorkSheet";
			this.lbWorkSheet.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbWorkSheet.RightToLeft")));
			this.lbWorkSheet.Size = ((System.Drawing.Size)(resources.GetObject("lbWorkSheet.Size")));
			this.lbWorkSheet.TabIndex = ((int)(resources.GetObject("lbWorkSheet.TabIndex")));
			this.lbWorkSheet.Text = resources.GetString("lbWorkSheet.Text");
			this.lbWorkSheet.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWorkSheet.TextAlign")));
			this.ttVarInformation.SetToolTip(this.lbWorkSheet, resources.GetString("lbWorkSheet.ToolTip"));
			this.lbWorkSheet.Visible = ((bool)(resources.GetObject("lbWorkSheet.Visible")));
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
			// btEditVar
			// 
			this.btEditVar.AccessibleDescription = resources.GetString("btEditVar.AccessibleDescription");
			this.btEditVar.AccessibleName = resources.GetString("btEditVar.AccessibleName");
			this.btEditVar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btEditVar.Anchor")));
			this.btEditVar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btEditVar.BackgroundImage")));
			this.btEditVar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btEditVar.Dock")));
			this.btEditVar.Enabled = ((bool)(resources.GetObject("btEditVar.Enabled")));
			this.btEditVar.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btEditVar.FlatStyle")));
			this.btEditVar.Font = ((System.Drawing.Font)(resources.GetObject("btEditVar.Font")));
			this.btEditVar.Image = ((System.Drawing.Image)(resources.GetObject("btEditVar.Image")));
			this.btEditVar.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btEditVar.ImageAlign")));
			this.btEditVar.ImageIndex = ((int)(resources.GetObject("btEditVar.ImageIndex")));
			this.btEditVar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btEditVar.ImeMode")));
			this.btEditVar.Location = ((System.Drawing.Point)(resources.GetObject("btEditVar.Location")));
			this.btEditVar.Name = "btEditVar";
			this.btEditVar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btEditVar.RightToLeft")));
			this.btEditVar.Size = ((System.Drawing.Size)(resources.GetObject("btEditVar.Size")));
			this.btEditVar.TabIndex = ((int)(resources.GetObject("btEditVar.TabIndex")));
			this.btEditVar.Text = resources.GetString("btEditVar.Text");
			this.btEditVar.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btEditVar.TextAlign")));
			this.ttVarInformation.SetToolTip(this.btEditVar, resources.GetString("btEditVar.ToolTip"));
			this.btEditVar.Visible = ((bool)(resources.GetObject("btEditVar.Visible")));
			this.btEditVar.Click += new System.EventHandler(this.tvEntryList_DoubleClick);
			// 
			// btDelete
			// 
			this.btDelete.AccessibleDescription = resources.GetString("btDelete.AccessibleDescription");
			this.btDelete.AccessibleName = resources.GetString("btDelete.AccessibleName");
			this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btDelete.Anchor")));
			this.btDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btDelete.BackgroundImage")));
			this.btDelete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btDelete.Dock")));
			this.btDelete.Enabled = ((bool)(resources.GetObject("btDelete.Enabled")));
			this.btDelete.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btDelete.FlatStyle")));
			this.btDelete.Font = ((System.Drawing.Font)(resources.GetObject("btDelete.Font")));
			this.btDelete.Image = ((System.Drawing.Image)(resources.GetObject("btDelete.Image")));
			this.btDelete.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btDelete.ImageAlign")));
			this.btDelete.ImageIndex = ((int)(resources.GetObject("btDelete.ImageIndex")));
			this.btDelete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btDelete.ImeMode")));
			this.btDelete.Location = ((System.Drawing.Point)(resources.GetObject("btDelete.Location")));
			this.btDelete.Name = "btDelete";
			this.btDelete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btDelete.RightToLeft")));
			this.btDelete.Size = ((System.Drawing.Size)(resources.GetObject("btDelete.Size")));
			this.btDelete.TabIndex = ((int)(resources.GetObject("btDelete.TabIndex")));
			this.btDelete.Text = resources.GetString("btDelete.Text");
			this.btDelete.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btDelete.TextAlign")));
			this.ttVarInformation.SetToolTip(this.btDelete, resources.GetString("btDelete.ToolTip"));
			this.btDelete.Visible = ((bool)(resources.GetObject("btDelete.Visible")));
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			// 
			// btAdd
			// 
			this.btAdd.AccessibleDescription = resources.GetString("btAdd.AccessibleDescription");
			this.btAdd.AccessibleName = resources.GetString("btAdd.AccessibleName");
			this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btAdd.Anchor")));
			this.btAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btAdd.BackgroundImage")));
			this.btAdd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btAdd.Dock")));
			this.btAdd.Enabled = ((bool)(resources.GetObject("btAdd.Enabled")));
			this.btAdd.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btAdd.FlatStyle")));
			this.btAdd.Font = ((System.Drawing.Font)(resources.GetObject("btAdd.Font")));
			this.btAdd.Image = ((System.Drawing.Image)(resources.GetObject("btAdd.Image")));
			this.btAdd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btAdd.ImageAlign")));
			this.btAdd.ImageIndex = ((int)(resources.GetObject("btAdd.ImageIndex")));
			this.btAdd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btAdd.ImeMode")));
			this.btAdd.Location = ((System.Drawing.Point)(resources.GetObject("btAdd.Location")));
			this.btAdd.Name = "btAdd";
			this.btAdd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btAdd.RightToLeft")));
			this.btAdd.Size = ((System.Drawing.Size)(resources.GetObject("btAdd.Size")));
			this.btAdd.TabIndex = ((int)(resources.GetObject("btAdd.TabIndex")));
			this.btAdd.Text = resources.GetString("btAdd.Text");
			this.btAdd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btAdd.TextAlign")));
			this.ttVarInformation.SetToolTip(this.btAdd, resources.GetString("btAdd.ToolTip"));
			this.btAdd.Visible = ((bool)(resources.GetObject("btAdd.Visible")));
			this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
			// 
			// btImport
			// 
			this.btImport.AccessibleDescription = resources.GetString("btImport.AccessibleDescription");
			this.btImport.AccessibleName = resources.GetString("btImport.AccessibleName");
			this.btImport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btImport.Anchor")));
			this.btImport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btImport.BackgroundImage")));
			this.btImport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btImport.Dock")));
			this.btImport.Enabled = ((bool)(resources.GetObject("btImport.Enabled")));
			this.btImport.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btImport.FlatStyle")));
			this.btImport.Font = ((System.Drawing.Font)(resources.GetObject("btImport.Font")));
			this.btImport.Image = ((System.Drawing.Image)(resources.GetObject("btImport.Image")));
			this.btImport.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btImport.ImageAlign")));
			this.btImport.ImageIndex = ((int)(resources.GetObject("btImport.ImageIndex")));
			this.btImport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btImport.ImeMode")));
			this.btImport.Location = ((System.Drawing.Point)(resources.GetObject("btImport.Location")));
			this.btImport.Name = "btImport";
			this.btImport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btImport.RightToLeft")));
			this.btImport.Size = ((System.Drawing.Size)(resources.GetObject("btImport.Size")));
			this.btImport.TabIndex = ((int)(resources.GetObject("btImport.TabIndex")));
			this.btImport.Text = resources.GetString("btImport.Text");
			this.btImport.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btImport.TextAlign")));
			this.ttVarInformation.SetToolTip(this.btImport, resources.GetString("btImport.ToolTip"));
			this.btImport.Visible = ((bool)(resources.GetObject("btImport.Visible")));
			this.btImport.Click += new System.EventHandler(this.btImport_Click);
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
			this.ttVarInformation.SetToolTip(this.btCancel, resources.GetString("btCancel.ToolTip"));
			this.btCancel.Visible = ((bool)(resources.GetObject("btCancel.Visible")));
			// 
			// btOK
			// 
			this.btOK.AccessibleDescription = resources.GetString("btOK.AccessibleDescription");
			this.btOK.AccessibleName = resources.GetString("btOK.AccessibleName");
			this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btOK.Anchor")));
			this.btOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btOK.BackgroundImage")));
			this.btOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btOK.Dock")));
			this.btOK.Enabled = ((bool)(resources.GetObject("btOK.Enabled")));
			this.btOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btOK.FlatStyle")));
			this.btOK.Font = ((System.Drawing.Font)(resources.GetObject("btOK.Font")));
			this.btOK.Image = ((System.Drawing.Image)(resources.GetObject("btOK.Image")));
			this.btOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btOK.ImageAlign")));
			this.btOK.ImageIndex = ((int)(resources.GetObject("btOK.ImageIndex")));
			this.btOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btOK.ImeMode")));
			this.btOK.Location = ((System.Drawing.Point)(resources.GetObject("btOK.Location")));
			this.btOK.Name = "btOK";
			this.btOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btOK.RightToLeft")));
			this.btOK.Size = ((System.Drawing.Size)(resources.GetObject("btOK.Size")));
			this.btOK.TabIndex = ((int)(resources.GetObject("btOK.TabIndex")));
			this.btOK.Text = resources.GetString("btOK.Text");
			this.btOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btOK.TextAlign")));
			this.ttVarInformation.SetToolTip(this.btOK, resources.GetString("btOK.ToolTip"));
			this.btOK.Visible = ((bool)(resources.GetObject("btOK.Visible")));
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// SaveFileDialog
			// 
			this.SaveFileDialog.DefaultExt = "log";
			this.SaveFileDialog.FileName = "ImportError";
			this.SaveFileDialog.Filter = resources.GetString("SaveFileDialog.Filter");
			this.SaveFileDialog.Title = resources.GetString("SaveFileDialog.Title");
			// 
			// ImportFileDialog
			// 
			this.ImportFileDialog.Filter = resources.GetString("ImportFileDialog.Filter");
			this.ImportFileDialog.Title = resources.GetString("ImportFileDialog.Title");
			// 
			// BRAVOLIN_VarEntryList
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
			this.Controls.Add(this.btView);
			this.Controls.Add(this.tbVarFileName);
			this.Controls.Add(this.lbVariableDataName);
			this.Controls.Add(this.cbListType);
			this.Controls.Add(this.lbListType);
			this.Controls.Add(this.cbWorksheet);
			this.Controls.Add(this.lbWorkSheet);
			this.Controls.Add(this.tvEntryList);
			this.Controls.Add(this.btEditVar);
			this.Controls.Add(this.btDelete);
			this.Controls.Add(this.btAdd);
			this.Controls.Add(this.btImport);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btOK);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "BRAVOLIN_VarEntryList";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ttVarInformation.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Load += new System.EventHandler(this.BRAVOLIN_VarEntryList_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region Methods and RepondingFunctions (Event Handling)


		/// <summary>
		/// Functions which needs to be called by the parent of this form
		/// This function actually sets the values required for displaying this tree,
		/// this function actually does all of the EXT and VAR file loading.
		/// This function returns false if either of the function failed.
		/// bSupportRenameVariable should be set to true, if editing is supported.
		/// </summary>
		public bool Initialize(BRAVOLIN_EXTFile ExtFile, BRAVOLIN_XMLFile XMLSettings, ushort usModel, string strVARFileName, bool bEnableEdit
			, bool bSupportRenameVariable)
		{
			// The EXT and XML objects are kept by reference: m_EXTFile supplies default and parsed
			// addresses and model names, and m_XMLSettings supplies the m_MaxVARCount limit. If
			// m_VARFile.Initialize fails, the method returns false before any control is touched.
			m_EXTFile = ExtFile;
			m_XMLSettings = XMLSettings;
			m_usModel = usModel;

			// Create a new VARFile and Load the Model.
			// If failed then return false.
			if (!m_VARFile.Initialize(m_EXTFile, m_usModel))
				return false;

			// FileName of the VAR File.
			tbVarFileName.Text = strVARFileName;
			// Kept apart from the text box so btOK_Click can detect a rename by comparing the two.
			m_strVARFileName = strVARFileName;

			// Variable EntryCount = 0, initially;
			m_VAREntryCount = m_VARFile.m_VAREntryCount;

			// The sized array is replaced at once by a Clone of the file's list. Since VAREntry is
			// a struct, the clone holds value copies, so edits here leave m_VARFile's list alone
			// until SaveVARFile.
			m_MyVAREntryList = new VAREntry[m_VAREntryCount];
			m_MyVAREntryList = (VAREntry[])m_VARFile.m_VAREntryList.Clone();

			// At this point the worksheet combo box is still empty, so its SelectedIndex is -1, no
			// entry matches and the tree stays empty until Load selects a list type.
			DrawTree(m_MyVAREntryList);

			// tag : Grayout EditBox
			// いくつかのボタンは使用不可能な状態にしておきたいです。
			m_bEnableEdit = bEnableEdit;

			// The editing buttons and the file-name box follow the edit flag, while btView starts
			// disabled and is enabled only in view-only mode below.
			btAdd.Enabled = m_bEnableEdit;
			btDelete.Enabled = m_bEnableEdit;
			btEditVar.Enabled = m_bEnableEdit;
			btImport.Enabled = m_bEnableEdit;
			btView.Enabled = false;
			tbVarFileName.Enabled = m_bEnableEdit;

			// 編集不可能モードでしたら、
			// ダイアログ上のボタンのテキスト等も変更しましょう。
			if (!m_bEnableEdit)
			{
				// In view-only mode OK is hidden and disabled, Cancel gets the close caption, and
				// btView opens the selected entry through the same handler as a double-click.
				btOK.Enabled = false;
				btOK.Visible = false;

				btCancel.Text = m_rmString.GetString( "VAR_TITLE_CLOSE" );	// "==閉じる=="
				btView.Enabled = true;
			}

			// Read by SetFileChanged: only when this is true can a rename-only change leave the
			// flag at -2 instead of -1.
			m_bSupportRenameVariable = bSupportRenameVariable;

			// Done Initializing
			return true;
		}

		/// <summary>
		/// Keys combine the worksheet index and the name, so worksheet 2 and "Motor" give
		/// "2.Motor", and equal names in different worksheets do not collide.
		/// </summary>
		private string CreateHashKey(VAREntry varEnty)
		{
			return CreateHashKey(varEnty.m_usWorkSheet, varEnty.m_strVarName);
		}

		private string CreateHashKey(ushort usWorkSheet, string strVarName)
		{
			// Because the key holds the worksheet index, every key must be rebuilt when worksheets
			// are renumbered, as btDeleteWorkSheet_Click does with SyncVarNameTable.
			return string.Format("{0}.{1}", usWorkSheet, strVarName);
		}

		/// <summary>
		/// If the variulable (name) is already in the hash, do nothing.
		/// </summary>
		private void AddVarNameTable(VAREntry addVarEntry, int val)
		{
			// Returns without change when the table has not been created.
			if (m_VarNameTable == null)
			{
				return ;
			}

			string strKey = CreateHashKey(addVarEntry);
			// On a duplicate key the earlier index is kept, the same rule SyncVarNameTable
			// follows.
			if (!m_VarNameTable.ContainsKey(strKey))
			{
				m_VarNameTable.Add(strKey, val);
			}
		}

		/// <summary>
		/// Same as AddVarNameTable but for the staging table, which exists only while a CSV import
		/// runs.
		/// </summary>
		private void AddImpVarNameTable(VAREntry addVarEntry, int val)
		{
			if (m_ImpVarNameTable == null)
			{
				return ;
			}

			string strKey = CreateHashKey(addVarEntry);
			if (!m_ImpVarNameTable.ContainsKey(strKey))
			{
				m_ImpVarNameTable.Add(strKey, val);
			}
		}

		/// <summary>
		/// Add a new Variable Entry to the List. Function at last calls display Tree.
		/// </summary>
		private void AddVAREntry(VAREntry stVAREntryIn)
		{
			AddVAREntry(stVAREntryIn, false);
		}

		/// <summary>
		/// Add a new Variable Entry to the List. Function at last calls display Tree.
		/// </summary>
		private void AddVAREntry(VAREntry stVAREntryIn, bool bImport)
		{
			// An empty name is dropped without a message and without touching the count or the
			// flag.
			if (stVAREntryIn.m_strVarName == "")
			{
				return; // 00002227
			}

			// Interactive adds reject a name already used in the same worksheet; bImport true
			// skips this check and the redraw.
			if (bImport == false)
			{
				// 同じ名前のエントリが存在する場合は、何もせずに戻る。
				if (DoesVarNameExist(stVAREntryIn) == true)
				{
					// 同じ名前の変数が既に存在しています。
					MessageBox.Show(this,
						m_rmString.GetString( "VAR_MSG_SAME_VAR_NAME" ),			// "同じ名前の変数が既に存在しています。"
						m_rmString.GetString( "VAR_TITLE_ADD_VAR_ERROR" ),			// "変数の追加(エラー)"
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return ;
				}
			}

			// Save the Original EntryCount, to revert in case needed, Increase the VAREntryCount by 1.
			int iOriginalCnt = m_VAREntryCount;

			// check for the max allowed count
			if (m_XMLSettings.m_MaxVARCount < m_VAREntryCount+1)
			{
				// 変数の数は%dを超えたため、これ以上追加出来ません。
				MessageBox.Show(this,
					m_rmString.GetString( "VAR_MSG_VAR_COUNT_OVER" ),			// "変数の数は%dを超えたため、これ以上追加出来ません。"
					m_rmString.GetString( "VAR_TITLE_ADD_VAR_ERROR" ),			// "変数の追加(エラー)"
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// The limit is tested before the count moves: with m_MaxVARCount 100 and 100
				// entries, 101 exceeds it and the add is refused.
				return ;
			}

			// After the increment the same limit is checked again, and a failure there restores
			// iOriginalCnt so the count and the array length stay equal.
			m_VAREntryCount++;

			// check for the max allowed count
			if (m_XMLSettings.m_MaxVARCount < m_VAREntryCount)
			{
				// 変数の数は%dを超えたため、これ以上追加出来ません。
				MessageBox.Show(this,
					m_rmString.GetString( "VAR_MSG_VAR_COUNT_OVER" ),			// "変数の数は%dを超えたため、これ以上追加出来ません。"
					m_rmString.GetString( "VAR_TITLE_ADD_VAR_ERROR" ),			// "変数の追加(エラー)"
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

				// revert back the ``Variable added``
				m_VAREntryCount = iOriginalCnt;
				return;
			}

			// Create a Temporary List to copy the list, and then
			// add back to the original list.
			VAREntry[] tempList = new VAREntry[m_VAREntryCount];
			// The old entries fill the first slots and the new entry takes the last one, index
			// m_VAREntryCount - 1; with 5 entries before, it lands at index 4.
			m_MyVAREntryList.CopyTo(tempList, 0);
			tempList[m_VAREntryCount - 1] = stVAREntryIn;
							    			
			// Clear the earlier List and Copy back.
			m_MyVAREntryList = null;
			// Older entries keep their indices, so existing hash values and tree tags stay
			// correct, and only the new key is added below.
			m_MyVAREntryList = (VAREntry[])tempList.Clone();

			// Re-draw the tree.
			if (bImport == false)		// 00002227
			{
				// Only interactive adds redraw here; the hash insert and the changed flag follow
				// on both paths.
				DrawTree(m_MyVAREntryList);
			}

			// Insert to Hash.
			AddVarNameTable(stVAREntryIn, m_VAREntryCount - 1);

			// Since a variable is added, set the FileChanged to True.
			SetFileChanged();
		}

		/// <summary>
		/// Add a new Variable Entry to Imported Variable List.
		/// </summary>
		private bool AddImpVAREntry(VAREntry stVAREntryIn)
		{
			// Fails when no staging list exists, as outside a CSV import, or when the name is
			// empty; these cases are neither logged nor counted here.
			if ((m_ImpVAREntryList == null) || (m_ImpVAREntryList.Length == 0) || (stVAREntryIn.m_strVarName.Length == 0))
			{
				return false;
			}

			// check for the max allowed count: the row fails and goes to the import's log
			if (m_XMLSettings.m_MaxVARCount < m_ImpVAREntryCount+1)
			{
				// 変数の数は%dを超えたため、これ以上追加出来ません。
				m_FailedVariablesLog.Add(stVAREntryIn.m_strVarName + ":" + m_rmString.GetString( "VAR_MSG_VAR_COUNT_OVER" ));
				// A row over the m_MaxVARCount limit is logged with the limit message and counted
				// as a failure, instead of being shown in a message box.
				m_ImportFailCount ++;
				return false;
			}

			// ImportCSVFile sizes the staging list with one slot per data row on top of the
			// existing entries, so it has room for every row; this check keeps a write from going
			// past its end.
			if (m_ImpVAREntryList.Length <= m_ImpVAREntryCount)		// not happen
			{
				return false;
			}

			// 空き配列をもとめる
			m_ImpVAREntryList[m_ImpVAREntryCount] = stVAREntryIn;
			// Insert to Hash.
			AddImpVarNameTable(stVAREntryIn, m_ImpVAREntryCount);

			// The count rises only after the slot and the hash entry are written, so both use the
			// same index.
			m_ImpVAREntryCount++;

			// Since a variable is added, set the FileChanged to True.
			SetFileChanged(true);
			return true;
		}

		/// <summary>
		/// Remove the VAREntry at index and update tree.
		/// </summary>
		/// <param name="VAREntryIndex"> Index of the VAREntry. </param>
		/// <param name="updateTree"> Update Tree (bool value). </param>
		private void RemoveVAREntry(int VAREntryIndex, bool updateTree)
		{
			// Indices at or past the count are ignored; callers pass tags already checked to be at
			// least zero.
			if (VAREntryIndex >= m_VAREntryCount)
			{
				return;
			}

			// The count drops first so that the temporary array gets the new, shorter size.
			m_VAREntryCount--;

			// 削除される変数の情報
			VAREntry rmVarentry = m_MyVAREntryList[VAREntryIndex];

			// Copy to Temp and Clear, and read back.
			VAREntry[] tempList = new VAREntry[m_VAREntryCount];
			// Entries before the index are copied as they are, and later ones move down by one:
			// removing index 2 of 5 gives temp[0..1] = old[0..1] and temp[2..3] = old[3..4].
			int counter = 0;
			for (; counter < VAREntryIndex; counter++)
				tempList[counter] = m_MyVAREntryList[counter];

			for (counter = VAREntryIndex; counter < m_VAREntryCount; counter++)
				tempList[counter] = m_MyVAREntryList[counter + 1];

			// Clear the earlier List and Copy back.
			m_MyVAREntryList = null;
			m_MyVAREntryList = new VAREntry[m_VAREntryCount];
			m_MyVAREntryList = (VAREntry[])tempList.Clone();

			// Remove from Hash.
			RemoveVarNameTable(rmVarentry);

			// Because later indices shifted, RemoveVarNameTable rebuilds the whole hash; callers
			// that remove many entries pass false here and redraw once afterwards.
			if (updateTree)
				DrawTree(m_MyVAREntryList);

			// Since a variable is removed, set the FileChanged to True.
			SetFileChanged();
		}


		/// <summary>
		/// Remove the hash key of the removed VAREntry and rebuild the hash.
		/// </summary>
		private void RemoveVarNameTable(VAREntry rmVarEntry)
		{
			// Nothing is done when the table is missing or empty.
			if ((m_VarNameTable == null) || (m_VarNameTable.Count <= 0))
			{
				return ;
			}

			string strKey = CreateHashKey(rmVarEntry);
			if (m_VarNameTable.ContainsKey(strKey))
			{
				m_VarNameTable.Remove(strKey);
				// Only a key that was found triggers the rebuild, which reassigns every index from
				// the now shorter list.
				SyncVarNameTable();
			}
		}

		
		/// <summary>
		/// Modify the VAREntry at VAREntryIndex.
		/// Last function calls display the list once more.
		/// </summary>
		void ModifyVAREntry(int VAREntryIndex, VAREntry stVAREntryIn)
		{
			ModifyVAREntry(VAREntryIndex, stVAREntryIn, false);
		}

		/// <summary>
		/// Modify the VAREntry of Variable File at VAREntryIndex.
		/// </summary>
		void ModifyVAREntry(int VAREntryIndex, VAREntry stVAREntryIn, bool bImport)
		{
			// An unchanged data type and worksheet mean only other fields, such as name, address
			// or comment, differ; this makes SetFileChanged choose -2 rather than -1.
			bool bOnlyRename = false;
			if (m_MyVAREntryList[VAREntryIndex].m_usDataType == stVAREntryIn.m_usDataType 
				&& m_MyVAREntryList[VAREntryIndex].m_usWorkSheet == stVAREntryIn.m_usWorkSheet)
			{
				bOnlyRename = true;
			}

			// Get old VarEntry
			VAREntry oldVarEntry = m_MyVAREntryList[VAREntryIndex];

			// Modify VAREntryList
			m_MyVAREntryList[VAREntryIndex] = stVAREntryIn;
			// Get new VarEntry
			VAREntry newVarEntry = stVAREntryIn;


			// The hash key moves from the old name to the new one and keeps its index, since the
			// entry stays in the same slot.
			ModifyVarNameTable(oldVarEntry, newVarEntry);
			// Since a variable is modified, set the FileChanged to True.
			SetFileChanged(bOnlyRename);

			if (bImport == false)
				DrawTree(m_MyVAREntryList);
		}

		/// <summary>
		/// Modify the VAREntry of Imported File at VAREntryIndex.
		/// </summary>
		void ModifyImportVAREntry(int VAREntryIndex, VAREntry stVAREntryIn)
		{
			// Same as ModifyVAREntry, but it works on the staging list and table during a CSV
			// import and does not redraw.
			bool bOnlyRename = false;
			if (m_ImpVAREntryList[VAREntryIndex].m_usDataType == stVAREntryIn.m_usDataType 
				&& m_ImpVAREntryList[VAREntryIndex].m_usWorkSheet == stVAREntryIn.m_usWorkSheet)
			{
				bOnlyRename = true;
			}

			// Get old VarEntry
			VAREntry oldVarEntry = m_ImpVAREntryList[VAREntryIndex];

			// Modify VAREntryList
			m_ImpVAREntryList[VAREntryIndex] = stVAREntryIn;
			// Get new VarEntry
			VAREntry newVarEntry = stVAREntryIn;

			ModifyImpVarNameTable(oldVarEntry, newVarEntry);
			// Since a variable is modified, set the FileChanged to True.
			SetFileChanged(bOnlyRename);
		}

		/// <summary>
		/// Modify the hash key from the oldVarEntry to newVarEntry
		/// </summary>
		private void ModifyImpVarNameTable(VAREntry oldVarEntry, VAREntry newVarEntry)
		{
			if ((m_ImpVarNameTable == null) || (m_ImpVarNameTable.Count <= 0))
			{
				return ;
			}

			// The old entry.
			string strOldKey = CreateHashKey(oldVarEntry);

			// The new entry.
			string strNewKey = CreateHashKey(newVarEntry);

			// An unchanged key needs no work; otherwise the index stored under the old key is
			// moved to the new key.
			if (0 == strOldKey.CompareTo(strNewKey))
			{
				return;
			}

			// The old key must be present here: a missing key gives null, and the unboxing cast
			// throws.
			int iEntryIndex = (int) m_ImpVarNameTable[strOldKey];

			// Remove the hash key for the old entry.
			m_ImpVarNameTable.Remove(strOldKey);

			// If the new key already belongs to another entry, the old key is still removed and
			// the existing mapping wins.
			if (!m_ImpVarNameTable.ContainsKey(strNewKey))
			{
				m_ImpVarNameTable.Add(strNewKey, iEntryIndex);
			}
		}

		/// <summary>
		/// Modify the hash key from the oldVarEntry to newVarEntry
		/// </summary>
		private void ModifyVarNameTable(VAREntry oldVarEntry, VAREntry newVarEntry)
		{
			if ((m_VarNameTable == null) || (m_VarNameTable.Count <= 0))
			{
				return ;
			}

			// The old entry.
			string strOldKey = CreateHashKey(oldVarEntry);
			// There is no early return for an unchanged key here; the key is removed and added
			// back with the same index, which leaves the table as it was. The old key must exist,
			// or the cast throws.
			int iEntryIndex = (int) m_VarNameTable[strOldKey];

			// Remove the hash key for the old entry.
			m_VarNameTable.Remove(strOldKey);

			// The new entry.
			string strNewKey = CreateHashKey(newVarEntry);
			if(!m_VarNameTable.ContainsKey(strNewKey))
			{
				m_VarNameTable.Add(strNewKey, iEntryIndex);
			}
		}

		/// <summary>
		/// To identify which list is to be looked.
		/// </summary>
		private void cbListType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only the variable view filters by worksheet, so the worksheet box is enabled for
			// item 0 alone.
			if (cbListType.SelectedIndex == 0)
				cbWorksheet.Enabled = true;
			else
				cbWorksheet.Enabled = false;

			// Draw the Tree of selected type.
			DrawTree(cbListType.SelectedIndex);
			// LoadWorkSheetList clears the box and selects the first worksheet, which fires
			// cbWorksheet_SelectedIndexChanged and draws the current list again. Switching lists
			// therefore returns the variable view to the first worksheet.
			LoadWorkSheetList();
		}

		private void cbWorksheet_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Redraws whichever list is showing; only the variable view uses the worksheet choice.
			DrawTree(cbListType.SelectedIndex);
		}

		private void tvEntryList_DoubleClick(object sender, System.EventArgs e)
		{
			// Also wired to btEditVar.Click and reached from btView_Click, so the sender and event
			// arguments are not used.
			TreeNode trSelectedNode = tvEntryList.SelectedNode;

			// Just to make sure that Edit Variable will work
			// when View All is selected.
			if (trSelectedNode == null)
				return;

			// Opens the editor that matches the list type shown; each editor checks the node's tag
			// itself.
			switch (cbListType.SelectedIndex)
			{
				case ARRAY_LIST:
					EditArray(trSelectedNode);
					break;
				case WORKSHEET_LIST:
					EditWorksheet(trSelectedNode);
					break;
				case STRUCTURE_LIST:
					EditDataType(trSelectedNode);
					break;
				case VARIABLE_LIST:
					EditVariable(trSelectedNode);
					break;
			}
		}

		private void tvEntryList_MouseLeave(object sender, System.EventArgs e)
		{
			// remove tooltip
			if (ttVarInformation.GetToolTip(tvEntryList) != "")
			{
				// Clears the tooltip when the pointer leaves the tree, so it does not stay on an
				// empty area.
				ttVarInformation.SetToolTip(tvEntryList, "");
			}
		}

		private void tvEntryList_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			string infoMessage;
			TreeNode theNode;

			// Tooltips appear only in the variable view and only when the pointer is over a node.
			if (cbListType.SelectedIndex == VARIABLE_LIST &&
				(theNode = tvEntryList.GetNodeAt(e.X, e.Y)) != null)
			{
				// Root nodes carry the entry's index in the list, and child nodes for array
				// elements and structure members carry -1, which gives an empty tooltip.
				int variableIndex = (int)theNode.Tag;
				if( (variableIndex < 0) || variableIndex > m_MyVAREntryList.Length )
				{
					infoMessage = "";
				}
				else
				{
					// The tooltip text is the name of the entry's data type, found by type index
					// in m_stDataTypeList, with a non-empty comment added on a second line.
					infoMessage = m_VARFile.m_stDataTypeList[m_MyVAREntryList[variableIndex].m_usDataType].m_strName;

					if (m_MyVAREntryList[variableIndex].m_strComment != null && m_MyVAREntryList[variableIndex].m_strComment.Length > 0)
						infoMessage = infoMessage + "\n" + m_MyVAREntryList[variableIndex].m_strComment;
				}
			}
			else
				infoMessage = "";

			// rise tooltip
			if (ttVarInformation.GetToolTip(tvEntryList) != infoMessage)
			{
				// Set only when the text differs, so moving within one node does not set the same
				// text again.
				ttVarInformation.SetToolTip(tvEntryList, infoMessage);
			}
		}

		private void btAdd_Click(object sender, System.EventArgs e)
		{
			// Dispatches on the list type shown; an index outside the four types does nothing.
			switch (cbListType.SelectedIndex)
			{
				case WORKSHEET_LIST:		// 00005653 
					btAddWorkSheet_Click();
					break;
				case ARRAY_LIST:
					btAddArray_Click();
					break;
				case STRUCTURE_LIST:
					btAddDataType_Click();
					break;
				case VARIABLE_LIST:
					btAddVar_Click();
					break;
				default:
					break;
			}
		}

		private void btDelete_Click(object sender, System.EventArgs e)
		{
			switch (cbListType.SelectedIndex)
			{
				// Arrays and structures share one delete routine, which receives the list type
				// only to redraw that list.
				case ARRAY_LIST:
					btDeleteDataType_Click(ARRAY_LIST);
					break;
				case STRUCTURE_LIST:
					btDeleteDataType_Click(STRUCTURE_LIST);
					break;
				case VARIABLE_LIST:
					btDeleteVar_Click();
					break;
				case WORKSHEET_LIST:
					btDeleteWorkSheet_Click();
					break;
			}
		}

		private void btDeleteVar_Click()
		{
			TreeNode trSelectedNode = tvEntryList.SelectedNode;

			// Requires a selected root node: child nodes carry -1 and cannot be deleted.
			if( (trSelectedNode != null) &&
				((int)(trSelectedNode.Tag) >= 0) )
			{
				int VARIndex = (int)(trSelectedNode.Tag);
				// The node text is the variable name, because DrawTree uses the name as the root
				// node's text.
				string strVARName = trSelectedNode.Text;	// strVARName[VARIndex] not used

				string strMsg = m_rmString.GetString( "VAR_MSG_DELETE_VAR" ) +	// "変数"
					strVARName + "\n\n" +
					m_rmString.GetString( "VAR_MSG_WARN_PLC_VARIABLE" );	

				// "変数「%s」を削除してよろしいですか？\n\nPLC特殊変数が含まれて いた場合は、赤破線枠の表示を確認し、 再度「PLC特殊特殊設定へ自動反映」を実行してください。"
				// Display a messagebox asking the User
				DialogResult rsltDlg = MessageBox.Show (
					this,
					strMsg,
					m_rmString.GetString( "VAR_TITLE_DELETE_VAR" ),			// "変数の削除"
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Exclamation
					);

				// On Yes the entry is removed with a redraw; the flag is set to -1 both inside
				// RemoveVAREntry and here.
				if (rsltDlg == DialogResult.Yes)
				{
					// Call the function to remove VAREntry,
					// if the user confirms deletation of Variable.
					RemoveVAREntry(VARIndex, true);
					// Since a variable was deleted, set the FileChanged to True.
					SetFileChanged();
				}
			}
		}

		private void btDeleteDataType_Click( int ListType )
		{
			TreeNode trSelectedNode = tvEntryList.SelectedNode;
			
			if(trSelectedNode == null)
				return ;

			// Tags below m_StandardDataTypesCount are built-in types, which cannot be deleted.
			if((int)(trSelectedNode.Tag) < m_VARFile.m_StandardDataTypesCount || 
				(int)(trSelectedNode.Tag) > m_VARFile.m_DataTypeCount)
			{
				return;
			}

			int index = (int)(trSelectedNode.Tag);
			// A type still referenced by an array, a structure member or a variable is refused
			// with a message.
			if (DataTypeUsed((ushort)index) == true)
			{
				// Display a messagebox informing the User
				MessageBox.Show(
					this,
					m_rmString.GetString( "VAR_MSG_STRUCTURE_DELETE_NG" ),	// "このデータ型は使用されているので削除出来ません。"
					m_rmString.GetString( "VAR_TITLE_STRUCTURE_ERROR" ),	// "データ型の削除(エラー)"
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk
					);

				return ;
			}

			string itemName = trSelectedNode.Text;	// itemName[index] not used
			string strMsg = m_rmString.GetString( "VAR_MSG_DELETE_STRUCTURE" ) + itemName;
			// "%sを削除してよろしいですか？"
			// Display a messagebox asking the User
			DialogResult rsltDlg = MessageBox.Show (
				this,
				strMsg,
				m_rmString.GetString( "VAR_TITLE_DELETE_STRUCTURE" ),		// "データ型の削除"
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Exclamation
				);

			// Nothing changes unless the user confirms and m_VARFile.DeleteDataType reports
			// success.
			if ((rsltDlg == DialogResult.Yes) && (m_VARFile.DeleteDataType( index )))
			{
				// Variables whose type index is above the deleted one move down by one; for
				// example, 23 becomes 22 after type 20 is deleted.
				for (int i=0; i < m_VAREntryCount; i++)
				{
					if( m_MyVAREntryList[i].m_usDataType > (ushort)index)
						m_MyVAREntryList[i].m_usDataType--;
				}

				DrawTree(ListType);
				// Since a dataType was deleted, set the FileChanged to True.
				SetFileChanged();
			}
		}

		/// <summary>
		/// Returns true on the first reference found, checking array element types, then structure
		/// members, then the variables of the local list.
		/// </summary>
		private bool DataTypeUsed(ushort usDataTypeID)
		{
			// ArrayTypesList
			foreach (VARDataType stTypes in m_VARFile.m_stDataTypeList)
			{
				// Check in Array list
				if (stTypes.m_usArraySize > 0)
				{
					// A type with m_usArraySize above zero is an array, and only its element type
					// is compared.
					if (stTypes.m_usArrayType == usDataTypeID)
						return true;
				}
				// Check in Structures.
				else if (stTypes.m_sSubItemsInfo != 0)
				{
					// Otherwise a non-zero m_sSubItemsInfo marks a structure, whose members are
					// compared one by one.
					foreach(VARSubItem stSubType in stTypes.m_stSubItems)
					{
						if (stSubType.m_usDataType == usDataTypeID)
							return true;
					}
				}

			}

			// Check in VARList
			foreach (VAREntry stVARType in m_MyVAREntryList)
			{
				// Variables are checked in m_MyVAREntryList, the working copy, not in the file's
				// list.
				if (stVARType.m_usDataType == usDataTypeID)
					return true;
			}

			return false;
		}

		private void btDeleteWorkSheet_Click()
		{
			// There is nothing to delete when the file has no worksheets.
			if(m_VARFile.m_WorkSheetCount < 1)
				return ;

			TreeNode trSelectedNode = tvEntryList.SelectedNode;
			if(trSelectedNode == null)
				return ;

			// The tag is the worksheet's index in m_stWorkSheetList, as DrawTree sets it for the
			// worksheet view.
			if((int)(trSelectedNode.Tag) < 0 || 
				(int)(trSelectedNode.Tag) > m_VARFile.m_WorkSheetCount)
			{
				return ;
			}

			int wsindex = (int)(trSelectedNode.Tag);
			string worksheetName = trSelectedNode.Text;

			// 確認ダイアログ
			string strMsg = m_rmString.GetString( "VAR_MSG_DELETE_WORKSHEET" ) + 
				worksheetName;	// ワークシート「%ws」を削除してよろしいですか？
			DialogResult result = MessageBox.Show (
				this,
				strMsg,
				m_rmString.GetString( "VAR_TITLE_DELETE_WORKSHEET" ),			// "ワークシートの削除"
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Exclamation);

			if (result != DialogResult.Yes)
				return ;

			//
			// 削除するワークシートに属している変数が存在する場合
			//
			bool bIsUsed = false;
			// Any variable still in the sheet triggers a second confirmation, because those
			// variables are deleted with it.
			foreach(VAREntry var in m_MyVAREntryList)
			{
				if (var.m_usWorkSheet == wsindex)
				{
					bIsUsed = true;
					break;
				}
			}

			if(bIsUsed)
			{
				result = MessageBox.Show (
					this,
					m_rmString.GetString( "VAR_MSG_DELETE_WORKSHEET2" ),			// ワークシート内に変数が存在しています。\nワークシートを削除すると同時に変数も全て削除され、\n元に戻すことはできません。\n\nワークシートを削除しますか？
					m_rmString.GetString( "VAR_TITLE_DELETE_WORKSHEET" ),			// "ワークシートの削除"
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Exclamation
					);
				if( result == DialogResult.No )
				{
					return ;
				}
			}

			// VAR配列の中から、削除対象のシートを指定している
			// 変数を削除する
			if (bIsUsed)
			{
				// i advances only when an entry is kept, because RemoveVAREntry pulls the next
				// entry into slot i and lowers the count. For sheets [1,1,0,1], deleting sheet 1
				// takes three removals and leaves only the entry of sheet 0.
				for(int i=0; i < m_VAREntryCount; )
				{
					// ワークシートに属するVARを削除した場合は
					// そのワークシートの並びもずれる
					if (m_MyVAREntryList[i].m_usWorkSheet == wsindex)
						RemoveVAREntry(i, false);
					else
						i++;
				}
			}

			//
			// Workシート情報編集
			//
			m_VARFile.m_WorkSheetCount--;

			// The worksheet count has already been lowered, so this array has one slot fewer than
			// the old list.
			VarWorksheet[] tempList = new VarWorksheet[m_VARFile.m_WorkSheetCount];

			// j skips the deleted index: deleting sheet 1 of 4 copies old sheets 0, 2 and 3 into
			// new slots 0, 1 and 2.
			int j=0;
			for (int i=0; i<m_VARFile.m_WorkSheetCount; i++, j++)
			{
				if (j == wsindex)
					j++;

				tempList[i] = m_VARFile.m_stWorkSheetList[j];
			}

			m_VARFile.m_stWorkSheetList = null;
			m_VARFile.m_stWorkSheetList = (VarWorksheet[]) tempList.Clone();

			// 削除により、変数の配置が１つずれるため、
			//
			// 変数情報.WorkSheetの値が削除したワークシートのIDよりも大きかった場合は
			// -1しておく
			//
			for(int i=0; i<m_VAREntryCount; i++)
			{
				// Sheet indices above the deleted one drop by one, so the remaining variables keep
				// pointing at the same sheets.
				if (m_MyVAREntryList[i].m_usWorkSheet > wsindex)
					m_MyVAREntryList[i].m_usWorkSheet--;
			}


			//
			// 表示更新
			//
			LoadWorkSheetList();
			// Keys contain sheet indices, so the whole hash is rebuilt after the renumbering.
			SyncVarNameTable();
			DrawTree(WORKSHEET_LIST);
			// Since a Worksheet was deleted, set the FileChanged to True.
			SetFileChanged();
		}

		private void btView_Click(object sender, System.EventArgs e)
		{
			// Used in view-only mode to open the selected entry through the edit handler.
			this.tvEntryList_DoubleClick(sender, e);
		}

		private void btImport_Click(object sender, System.EventArgs e)
		{
			// To disable the user while trying to import the fileName.
			// So as to disable a second import replacing the filename,
			// so as to not to try to open another dialog box.
			this.Enabled = false;
			// The form is disabled while the file dialog and the import run; ImportFile is called
			// only if the user picks a file.
			if ((ImportFileDialog.ShowDialog(this) == DialogResult.OK) &&
				(ImportFile() == RESULT_IMPORT.SUCCESS))
			{
				// Only a successful import redraws; after a cancel or failure the data has been
				// restored by ImportFile.
				DrawTree(cbListType.SelectedIndex);
			}
			this.Enabled = true;
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			// The file name is checked only when the text box differs from the name given to
			// Initialize.
			if (m_strVARFileName != tbVarFileName.Text)
			{
				// check string Length
				// check white space
				if ((tbVarFileName.Text != tbVarFileName.Text.Trim()) ||
					tbVarFileName.Text.Length == 0 || tbVarFileName.Text.Length > BRAVOLIN_VARFile.VAR_FILENAME_MAX)
				{
					// Leading or trailing spaces, an empty name or more than VAR_FILENAME_MAX
					// characters are refused, and the box is focused for correction; " Data", for
					// example, fails the trim test.
					MessageBox.Show (
						this.FindForm () ,
						m_rmString.GetString( "VAR_MSG_FILE_NAME_TOO_LONG" ) ,		// "ファイル名は1文字以上３２文字以下（前後の空白を除く）になるように設定してください。"
						m_rmString.GetString( "VAR_TITLE_FILE_NAME_ERROR" ) ,		// "ファイル名エラー"
						MessageBoxButtons.OK , 
						MessageBoxIcon.Exclamation
						) ;
					tbVarFileName.Focus();
					tbVarFileName.SelectAll();
					return ;
				}

				// check same file name
				// search ext
				bool existSameName = false;
				// Models 1 to 31 are asked for their names; a model with Playout above zero whose
				// name equals the new one, ignoring case, blocks the rename.
				for(int iModel = 1; iModel < 32 ; iModel ++)
				{
					string strModelName;
					int Playout;
					m_EXTFile.GetEXTModelInfo(iModel,out strModelName,out Playout);
					if((Playout >0 )&& String.Compare(strModelName.ToUpper(),tbVarFileName.Text.ToUpper()) == 0)
					{
						existSameName = true;
						break;
					}
				}

				if (existSameName)
				{
					MessageBox.Show (
						this.FindForm () ,
						m_rmString.GetString( "VAR_MSG_FILE_NAME_EXISTS" ) ,		// "同名のファイルが既に存在しています。\n今回のファイル名は適用されませんので注意してください。"
						m_rmString.GetString( "VAR_TITLE_FILE_NAME_ERROR" ) ,		// "ファイル名エラー"
						MessageBoxButtons.OK , 
						MessageBoxIcon.Exclamation
						) ;
					tbVarFileName.Focus();
					tbVarFileName.SelectAll();
					return ;
				}

				// A valid rename counts as a rename-only change, so the flag becomes -2 unless it
				// is already -1 or renaming is unsupported.
				SetFileChanged(true);
			}

			// Both -1 and -2 count as changed and lead to the save question.
			if (IsFileChanged())
			{
				DialogResult result;
				result = MessageBox.Show (
					this,
					m_rmString.GetString( "VAR_MSG_SAVE_CHANGES" ),				// "ファイルが変更されています。保存しますか？"
					m_rmString.GetString( "VAR_TITLE_SAVE" ),					// "保存"
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Exclamation);

				if (result == DialogResult.Yes)
				{
					// VARFile内のファイルを上書き
					// コピーして保存(作業中のデータを変更してしまわないため)
					VAREntry[] myVarList = new VAREntry[m_MyVAREntryList.Length];
					// The entries are copied, as struct values, into a new array, so SaveVARFile
					// works on its own array rather than on the form's working list.
					for(int i=0; i<myVarList.Length; i++)
						myVarList[i] = m_MyVAREntryList[i];

					// A failed save returns without closing, so the dialog stays open.
					if (m_VARFile.SaveVARFile(myVarList) == false)
					{
						return ;
					}

					// ファイル名を反映
					m_strVARFileName = tbVarFileName.Text.Trim();
				}
				else
				{
					// Declining the save resets the flag to 0, so a caller reading IsFileChanged
					// or GetFileChanged sees no change even though the dialog closes with OK.
					ResetFileChanged();
				}
			}

			// 画面を閉じる
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void BRAVOLIN_VarEntryList_Load(object sender, System.EventArgs e)
		{	
			// The worksheet box is filled first, so that selecting list 0 below draws the
			// variables of the first worksheet.
			LoadWorkSheetList();
			cbListType.SelectedIndex = 0;	//	Variablesを初期表示
			// The hash is built from the entry list, which Initialize must have created before
			// Load runs.
			SyncVarNameTable();
		}

		// Re search for VarName in hashtable
		private void SyncVarNameTable()
		{
			// Rebuilds every key from the whole list, the first index winning for duplicate keys;
			// called whenever indices or sheet numbers shift.
			m_VarNameTable.Clear();
			// Pick all the VarName and their position in m_MyVAREntryList.
			for (int i=0; i < m_MyVAREntryList.Length; i++)
			{
				string strKey = CreateHashKey(m_MyVAREntryList[i]);
				if (!m_VarNameTable.ContainsKey(strKey))
				{
					m_VarNameTable.Add(strKey, i);
				}
			}
		}

		#endregion

		#region Adding Functions
		
		/// <summary>
		/// Function to populate the VAREntry with new variable, and then
		/// present the Variable Edit Box to change the details. 
		/// At the last if the user hits OK, then the changes are reflected
		/// in the List.
		/// </summary>
		private void btAddVar_Click()
		{
			// Worksheetが一つも選択されていなかったら、エラー
			if (m_VARFile.m_WorkSheetCount == 0 
				|| cbWorksheet.SelectedIndex < 0)
			{
				// ワークシートが作成されていません。ワークシートを作成してから、変数登録を行ってください。
				MessageBox.Show(this, 
					m_rmString.GetString( "VAR_MSG_NO_WORKSHEET_ERROR" ),	// "ワークシートが作成されていません。ワークシートを作成してから、変数登録を行ってください。"
					m_rmString.GetString( "VAR_TITLE_ADD_VAR_ERROR" ),			// "変数の追加(エラー)"
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
				// A variable needs a worksheet, so adding is refused when none exists or none is
				// selected.
				return;
			}


			// Create a New VarEdit Box..
			BRAVOLIN_VarEdit p_varEdit = new BRAVOLIN_VarEdit(this);

			// The new entry starts with an empty name and comment, INT as data type, zero address,
			// bit position, offsets and lengths, and the selected worksheet.
			p_varEdit.m_stVAREntry.m_strVarName = "";
			p_varEdit.m_stVAREntry.m_ulVarNameOffset = 0;

			p_varEdit.m_stVAREntry.m_usDataType = (ushort)VARDataType.VARDataTypeID.INT;
			p_varEdit.m_stVAREntry.m_usVarNameLength = 0;

			p_varEdit.m_stVAREntry.m_strComment = "";
			p_varEdit.m_stVAREntry.m_ulCommentOffset = 0;
			p_varEdit.m_stVAREntry.m_usCommentLength = 0;

			p_varEdit.m_stVAREntry.m_ucBitPosition = 0;

			p_varEdit.m_stVAREntry.m_usDeviceCode = 0;
			p_varEdit.m_stVAREntry.m_ulAddress = 0;

			// WorkSheetを選択
			p_varEdit.m_stVAREntry.m_usWorkSheet = (ushort)cbWorksheet.SelectedIndex;

			byte []defaultAddress;
			// The default address for a variable entry comes from the EXT file for the current
			// model.
			m_EXTFile.GetDefaultAddress(m_usModel ,(int)BRAVOLIN_EXTFile.ADDRESS_ENTRY_TYPE.VARIABLE, out defaultAddress);

			// Bytes 2 and 3 form a little-endian value that is then cast to byte, so only byte 2
			// remains: 0x12 and 0x01 give 0x0112 and then 0x12.
			p_varEdit.m_stVAREntry.m_ucDeviceType = (byte)(defaultAddress[2] + (defaultAddress[3] << 8));

			// The editor gets the names of all data types, whose positions match the type indices
			// stored in m_usDataType.
			p_varEdit.m_strDataTypes = new string[m_VARFile.m_DataTypeCount];
			for(int i=0;i<m_VARFile.m_DataTypeCount;i++)
			{
				p_varEdit.m_strDataTypes[i] = m_VARFile.m_stDataTypeList[i].m_strName;
			}
			
			// Initialize the Variable Edit Box, to hold the Details.
			p_varEdit.Initialize(m_EXTFile, m_usModel, m_bEnableEdit);

			// On OK, AddVAREntry still rejects a duplicate name or a count over the limit, and the
			// variable view is redrawn.
			DialogResult rsltDlg = p_varEdit.ShowDialog(this);

			// If the user presses on ok, check for validity at VarEdit Box,
			// and then continue with adding the Variable.
			if (rsltDlg == DialogResult.OK)
			{
				// Validation Done at VarEdit Box, so directly Add The Variable to our list.
				AddVAREntry(p_varEdit.m_stVAREntry);

				// Redisplay the Tree.
				DrawTree(VARIABLE_LIST);
			}
		}

		/// <summary>
		/// Function to add a DataType, before calling 
		/// when the tree is not empty, the new DataType gets added to the list of DataTypes
		/// not to the SubItems of the previous one.
		/// </summary>
		private void btAddDataType_Click()
		{
			// check for the max allowed count
			if(m_VARFile.m_DataTypeCount + 1 > BRAVOLIN_VARFile.DATA_TYPE_MAX)
			{
				// Can't add any more DataType
				return;
			}

			// ADD mode with index -1 tells the editor that no existing type is being edited.
			BRAVOLIN_DataType fxDataType = new BRAVOLIN_DataType(BRAVOLIN_VARFile.DATA_TYPE_EDITOR_MODE.ADD);
			fxDataType.Initialize(m_VARFile, m_MyVAREntryList, m_bEnableEdit);
			fxDataType.m_DataTypeIndex = -1;
			
			DialogResult rsltDlg = fxDataType.ShowDialog(this);
			if (rsltDlg == DialogResult.OK)
				SetFileChanged();

			// When the editor reports a type change, each variable using m_DataTypeIndex is stored
			// again unchanged, which sets the flag and redraws.
			if (fxDataType.m_DataTypeModified)
			{
				for( int i=0; i<m_VAREntryCount; i++ )
				{
					if( m_MyVAREntryList[i].m_usDataType == fxDataType.m_DataTypeIndex )
					{
						// force modify 
						ModifyVAREntry(i, m_MyVAREntryList[i]);
					}
				}
			}
			this.DrawTree(STRUCTURE_LIST);
		}

		/// <summary>
		/// Function to add an Array, and present it to the user for validation.
		/// When the tree is not empty, the new Array gets added to the list of DataTypes
		/// not to the SubItems of the previous one.
		/// </summary>
		private void btAddArray_Click()
		{
			// check for the max allowed count
			if(m_VARFile.m_DataTypeCount + 1 > BRAVOLIN_VARFile.DATA_TYPE_MAX)
			{
				return;
			}

			// Same flow as btAddDataType_Click, using the array editor and redrawing the array
			// list.
			BRAVOLIN_Array fxArray = new BRAVOLIN_Array(BRAVOLIN_VARFile.DATA_TYPE_EDITOR_MODE.ADD);
			fxArray.Initialize(m_VARFile, m_MyVAREntryList, m_bEnableEdit);
			fxArray.m_DataTypeIndex = -1;

			DialogResult rsltDlg = fxArray.ShowDialog(this);
			if (rsltDlg == DialogResult.OK)
				SetFileChanged();

			if (fxArray.m_DataTypeModified)
			{
				for( int i=0; i<m_VAREntryCount; i++ )
				{
					if( m_MyVAREntryList[i].m_usDataType == fxArray.m_DataTypeIndex )
					{
						// force modify
						ModifyVAREntry(i, m_MyVAREntryList[i]);
					}
				}
			}

			this.DrawTree(ARRAY_LIST);
		}

		/// <summary>
		/// Function to add a WorkSheet
		/// </summary>
		private void btAddWorkSheet_Click()
		{
			// check for the max allowed count
			if(m_VARFile.m_WorkSheetCount + 1 > BRAVOLIN_VARFile.WORKSHEET_COUNT_MAX)
			{
				//  Can't add any more WorkSheet
				return;
			}

			// The editor receives the current worksheet list and starts with three empty names.
			BRAVOLIN_WorkSheet fxWorkSheet = new BRAVOLIN_WorkSheet(m_bEnableEdit, m_VARFile.m_stWorkSheetList);
			fxWorkSheet.m_stWorkSheet.m_strConfigurationName = "";
			fxWorkSheet.m_stWorkSheet.m_strResourceName = "";
			fxWorkSheet.m_stWorkSheet.m_strWorkSheetName = "";

			DialogResult rsltDlg = fxWorkSheet.ShowDialog(this);

			if (rsltDlg == DialogResult.OK)
			{
				// ワークシートを追加
				int prevCnt = m_VARFile.m_WorkSheetCount;

				// AddWorkSheet returns -1 for invalid names or a full list and the existing index
				// for a duplicate. Only an index at or above prevCnt means a sheet was really
				// added: with 3 sheets, a new one returns 3.
				int workSheetIndex = AddWorkSheet(
					fxWorkSheet.m_stWorkSheet.m_strConfigurationName,
					fxWorkSheet.m_stWorkSheet.m_strResourceName,
					fxWorkSheet.m_stWorkSheet.m_strWorkSheetName);
				
				// ワークシートが追加されていたら、
				if (workSheetIndex >= prevCnt)
				{
					// Since a Worksheet is added, set the FileChanged to True.
					SetFileChanged();
					DrawTree(WORKSHEET_LIST);
				}
			}
		}
		
		/// <summary>
		/// ワークシート追加内部メソッド
		/// 引数が３つとも同じシートが既に存在した原因で追加失敗した場合は、追加したつもりのシートのインデックスを、
		/// 引数が不正だった場合、またはワークシート数の上限以上の追加だった場合には -1 を返す。
		/// 成功したら、追加したワークシートのインデックスが返ってくる。
		/// </summary>
		private int AddWorkSheet(
			string strConfiguratonName,
			string strResourceName,
			string strWorkSheetName
			)
		{
			// 文字チェック
			// 未記入の場合は、空文字を入れる前提
			if (strConfiguratonName != "" &&
				BRAVOLIN_VARFile.IsValidVarName(strConfiguratonName, BRAVOLIN_VARFile.VAR_WORKSHEET_NAME_MAX) == false)
			{
				// An empty configuration name is allowed and skips validation; a non-empty one
				// must pass IsValidVarName with VAR_WORKSHEET_NAME_MAX.
				return -1;
			}
			// Resource and worksheet names get no such exemption and are always validated.
			if (BRAVOLIN_VARFile.IsValidVarName(strResourceName, BRAVOLIN_VARFile.VAR_WORKSHEET_NAME_MAX) == false ||
				BRAVOLIN_VARFile.IsValidVarName(strWorkSheetName, BRAVOLIN_VARFile.VAR_WORKSHEET_NAME_MAX) == false)
			{
				return -1;
			}

			//
			// 名前が重複していないかを検索
			//
			VarWorksheet ws;
			ws.m_strConfigurationName = strConfiguratonName;
			ws.m_strResourceName = strResourceName;
			ws.m_strWorkSheetName = strWorkSheetName;

			if(m_VARFile.m_WorkSheetCount > 0)
			{
				// A sheet matching all three names exactly, case included, is not added again; its
				// index is returned instead, and CSV import uses that to reuse existing sheets.
				for( int i=0; i<m_VARFile.m_WorkSheetCount; i++ )
				{
					if (ws.m_strConfigurationName == m_VARFile.m_stWorkSheetList[i].m_strConfigurationName
						&& ws.m_strResourceName == m_VARFile.m_stWorkSheetList[i].m_strResourceName
						&& ws.m_strWorkSheetName == m_VARFile.m_stWorkSheetList[i].m_strWorkSheetName)
					{
						// 同じ名前のワークシートが見つかった場合は、追加IDを返して(追加しないで)リターン
						return i;
					}
				}
			}

			// check for the max allowed count
			if(m_VARFile.m_WorkSheetCount + 1 > BRAVOLIN_VARFile.WORKSHEET_COUNT_MAX)
			{
				// Can't add any more WorkSheet
				return -1;
			}

			// 新しいシートのID位置が確保できた場合は、配列にエントリを追加
			VarWorksheet[] tempList = null;
			// The new array is one longer than the old list, or one long when there was none.
			if(m_VARFile.m_WorkSheetCount > 0)
			{
				tempList = new VarWorksheet[m_VARFile.m_WorkSheetCount + 1];
				for(int i=0; i<m_VARFile.m_WorkSheetCount; i++)
				{
					tempList[i] = m_VARFile.m_stWorkSheetList[i];
				}
			}
			else
			{
				tempList = new VarWorksheet[1];
			}

			// The count is raised before the new sheet is written into the last slot.
			m_VARFile.m_WorkSheetCount++;
			tempList[m_VARFile.m_WorkSheetCount-1] = ws;

			m_VARFile.m_stWorkSheetList = null;
			m_VARFile.m_stWorkSheetList = (VarWorksheet[])tempList.Clone();

			string localStr;
			if (ws.m_strConfigurationName != "")
			{
				// The display text is "Configuration.Resource.Worksheet", or "Resource.Worksheet"
				// without a configuration, the same format LoadWorkSheetList uses, so combo
				// positions equal sheet indices.
				localStr = 
					ws.m_strConfigurationName + '.' +
					ws.m_strResourceName + '.' +
					ws.m_strWorkSheetName;
			}
			else
			{
				localStr = ws.m_strResourceName + '.' + ws.m_strWorkSheetName;
			}

			cbWorksheet.Items.Add(localStr);
			// Selecting the first sheet fires cbWorksheet_SelectedIndexChanged when the selection
			// changes, which redraws the current list.
			cbWorksheet.SelectedIndex = 0;

			// The new sheet is always last, so its index is the new count minus one.
			return m_VARFile.m_WorkSheetCount - 1;
		}

		#endregion

		#region Import Functions

		#region CSV and IEC Import

		/// <summary>
		/// Function to import a CSV or IEC file.
		/// </summary>
		private RESULT_IMPORT ImportFile()
		{
			// Before doing anything get the Imported File.
			string strExtension = Path.GetExtension(ImportFileDialog.FileName);
			BRAVOLIN_ImportDlg impDlg = null;
			// The extension, compared without regard to case, decides the format; any other
			// extension fails at once without a message.
			if (String.Compare(strExtension, ".CSV", true) == 0)
			{
				// Create CSV Import Dialog
				impDlg = new BRAVOLIN_ImportDlg(this, BRAVOLIN_ImportDlg.IMPORT_FILE_TYPE.CSV);
			}
			else if (String.Compare(strExtension, ".IEC", true) == 0)
			{
				// Create IEC Import Dialog
				impDlg = new BRAVOLIN_ImportDlg(this, BRAVOLIN_ImportDlg.IMPORT_FILE_TYPE.IEC);
			}
			else
				return RESULT_IMPORT.FAILURE;
			
			RESULT_IMPORT rsltImport = RESULT_IMPORT.FAILURE;
			// The import dialog shows the progress bar and exposes the Abort flag that the import
			// loops poll.
			impDlg.ShowImportDialog();

			// Take actions based on the FileType
			if (impDlg.FileType == BRAVOLIN_ImportDlg.IMPORT_FILE_TYPE.CSV)
			{
				//
				// ワークシートとデータ型のオリジナルを用意しておき、インポートに失敗して異常終了した場合は、
				// バックアップから戻す
				//
				VarWorksheet[] prevWS = (VarWorksheet[])m_VARFile.m_stWorkSheetList.Clone();
				// For CSV only the worksheet list and the changed flag need backups, since
				// variables go to the staging list and reach the working list only on success.
				int iPrevFileChanged = m_iFileChanged;

				int iImportedVarCount = 0;
				rsltImport = ImportCSVFile(ImportFileDialog.FileName, ref impDlg, ref iImportedVarCount);
				if (rsltImport == RESULT_IMPORT.SUCCESS)
				{
					// Show corresponding MessageBox.
					ShowCompleteCSVMsg(ref impDlg, iImportedVarCount);
				}
				else
				{
					// AddWorkSheet puts sheets named in the CSV straight into m_VARFile, not into
					// the copies, so they are undone here from the backup. The count comes from
					// the backup length, and the name table and combo box are rebuilt from the
					// restored list. The change flag goes back with the data.
					m_VARFile.m_stWorkSheetList = prevWS;
					m_VARFile.m_WorkSheetCount = prevWS.Length;
					m_iFileChanged = iPrevFileChanged;

					SyncVarNameTable();
					LoadWorkSheetList();

					if (rsltImport == RESULT_IMPORT.CANCEL)
					{
						// CSVインポートは中止されました。\n\n既にインポートしていた変数及びワークシートも\n取り消して下さい。
						MessageBox.Show(impDlg,
							m_rmString.GetString( "IMPORT_CANCELED_CSV_MESSAGE" ),
							m_rmString.GetString( "IMPORT_CSV_DATA_TITLE" ),
							MessageBoxButtons.OK,
							MessageBoxIcon.Exclamation);
					}
				}
			}
			else
			{
				//
				// 変数インポート中はなんのこっちゃ解らない理由で失敗することは無いので、
				// 型情報の復旧処理のみをこの場で行う。
				//
				VARDataType[] prevDT = (VARDataType[])m_VARFile.m_stDataTypeList.Clone(); 
				// IEC import changes only data types, so the type list and the type table of
				// m_VARFile are copied first for a rollback.
				Hashtable prevTbl = (Hashtable)m_VARFile.m_TblDataTypes.Clone();

				bool bDataTypeSectionFound = false;
				bool bDataFormatError = false;
				rsltImport = ImportIECFile(ref impDlg, ImportFileDialog.FileName, ref bDataTypeSectionFound, ref bDataFormatError);
				if (rsltImport == RESULT_IMPORT.SUCCESS)
				{
					// Show corresponding MessageBox.
					ShowCompleteIECMsg(impDlg, bDataTypeSectionFound, bDataFormatError);
				}
				else
				{
					// Types added by ImportDataType before a cancel or failure are dropped by
					// putting back the two objects saved above, and the count from the backup length.
					m_VARFile.m_stDataTypeList = prevDT;
					m_VARFile.m_TblDataTypes = prevTbl;
					m_VARFile.m_DataTypeCount = prevDT.Length;

					if (rsltImport == RESULT_IMPORT.CANCEL)
					{
						// IECインポートは中止されました。\n\n既にインポートしていた変数及びワークシートも\n取り消して下さい。
						MessageBox.Show(impDlg,
							m_rmString.GetString( "IMPORT_CANCELED_IEC_MESSAGE" ),
							m_rmString.GetString( "IMPORT_IEC_DATA_TITLE" ),
							MessageBoxButtons.OK,
							MessageBoxIcon.Exclamation);
					}
				}
			}

			// The import dialog is closed on every outcome before the result goes back to
			// btImport_Click.
			impDlg.Close();
			return rsltImport;
		}

		/// <summary>
		/// Function to enable validations regarding the import of CSV File.
		/// To load all lines at once
		/// </summary>
		private RESULT_IMPORT ImportCSVFile(string filePath, ref BRAVOLIN_ImportDlg impDlg, ref int importVarCnt)
		{
			// Open the file and check the column files.
			// analyze the column location for each data.
			VarDataColumn datColumn;
			// All column numbers start at zero and are set by CheckFileHeader from the header row.
			datColumn.VarNameColumnNum = 0;
			datColumn.WorkSheetColumnNum = 0;
			datColumn.DataTypeColumnNum = 0;
			datColumn.AddressColumnNum = 0;
			datColumn.CommentColumnNum = 0;
			datColumn.BlockTypeColumnNum = 0;
			datColumn.MaxColumnNum = 0;

			// A null result covers an empty path, an unreadable or empty file, and a header that
			// lacks a required column.
			CsvRecord[] csvArray = OpenCSVFile(ImportFileDialog.FileName, ref datColumn);
			if (csvArray == null)
			{
				// Something went wrong.
				return RESULT_IMPORT.FAILURE;
			}

			//
			// Commentをインポートするかどうかの分岐
			//
			bool bImportComments = true;
			// ＣＳＶファイルに記載されているコメント情報を取り込むかどうか・・・。
			if (MessageBox.Show(impDlg,
				m_rmString.GetString( "VAR_MSG_CSV_IMPORT_COMMENTS" ) , 
				m_rmString.GetString( "VAR_TITLE_CSV_IMPORT_COMMENTS" ),
				MessageBoxButtons.YesNo , 
				MessageBoxIcon.Exclamation ) == DialogResult.No)
			{
				// ＣＳＶファイルのコメントは追加しない。
				bImportComments = false;
			}

			//
			// 一時データを作成する
			//
			// Hashtable
			m_ImpVarNameTable = new Hashtable();
			// The staging table starts as a copy of the current name table, so imported names are
			// checked against existing ones.
			m_ImpVarNameTable = (Hashtable)m_VarNameTable.Clone();

			// VarEntryList
			m_ImpVAREntryList = new VAREntry[m_VAREntryCount + (csvArray.Length-1)];
			// The staging list has one slot for each existing entry and each data row, the header
			// excluded: 10 entries and a 51-line file give 60 slots.
			Array.Copy(m_MyVAREntryList, 0, m_ImpVAREntryList, 0, m_VAREntryCount);
			m_ImpVAREntryCount = m_VAREntryCount;

			//
			// インポートが失敗した場合には、
			// ワークシート配列とデータ配列の内容を戻す必要がある
			//
			RESULT_IMPORT imported = ImportVarFromCSV(
				csvArray,
				datColumn,
				bImportComments,
				ref importVarCnt,
				ref impDlg);
			if (imported == RESULT_IMPORT.SUCCESS)
			{
				//
				// 一時データを確定
				//

				// VarEntryList
				m_MyVAREntryList = null;
				m_MyVAREntryList = new VAREntry[m_ImpVAREntryCount];
				// Only the used slots are copied back, so rows that were skipped or failed leave
				// no gaps.
				Array.Copy(m_ImpVAREntryList, 0, m_MyVAREntryList, 0, m_ImpVAREntryCount);

				// Hashtable
				m_VarNameTable = null;
				m_VarNameTable = (Hashtable)m_ImpVarNameTable.Clone();

				// VarEntryCount
				m_VAREntryCount = m_ImpVAREntryCount;
				
				// VarEntryList and VarName HashTable
				m_ImpVAREntryList = null;
				// Clearing the staging data makes AddImpVAREntry refuse entries until the next
				// import builds it again. On cancel or failure the staging data stays, and the
				// working list is untouched.
				m_ImpVarNameTable = null;
				m_ImpVAREntryCount = 0;
			}

			return imported;
		}

		/// <summary>
		/// Counts lines of non-zero length, so lines holding only spaces still count; any exception
		/// gives 0, which OpenCSVFile treats as failure.
		/// </summary>
		private int FileLineCount(string strPath, Encoding enc)
		{
			try
			{
				StreamReader sr = new StreamReader(strPath, enc);
		
				string strLine;
		
				int count = 0;
				while ((strLine = sr.ReadLine()) != null)
				{
					if (strLine.Length == 0)
					{
						// 空行は数えない
						continue;
					}
			
					count++;
				}
				sr.Close();

				return count;
			}
			catch
			{
				return 0;
			}
		}

		private CsvRecord[] CreateCsvRecord(string strPath, Encoding enc, int iCnt)
		{
			CsvRecord[] result = new CsvRecord[iCnt];

			StreamReader sr = new StreamReader(strPath, enc);
			int count = 0;
			string strLine;
			// Uses the same skip rule as FileLineCount, so the records fill the array in order,
			// and reading stops once iCnt records exist.
			while ((strLine = sr.ReadLine()) != null && count < iCnt)
			{
				if (strLine.Length == 0)
				{
					// 空行は読み飛ばす
					continue;
				}

				result[count] = new CsvRecord(strLine);

				count++;
			}
			sr.Close();

			return result;
		}

		private bool CheckFileHeader(CsvRecord[] CsvArray, ref VarDataColumn datColumn)
		{
			//
			// 変数ファイルをハンドリングする
			//
			bool	bFindVariablesFields	= false;
			bool	bFindWorksheetFields	= false;
			bool	bFindDataTypeFields		= false;
			bool	bFindAddressFields		= false;
			bool	bFindCommentFields		= false;
			bool	bFindBlockTypeFields	= false;

			// Row 0 is the header; each required column is found by its exact, case-sensitive
			// text, and its index is recorded.
			int ColCount = CsvArray[0].GetCols();
			for(int i=0; i<ColCount; i++)
			{
				if(CsvArray[0][i] == "Variable")
				{
					bFindVariablesFields = true;
					datColumn.VarNameColumnNum = i;
					// MaxColumnNum tracks a column index among those found, and later rows need
					// more columns than it to be imported; with the six headers in positions 0 to
					// 5 it ends at 5.
					datColumn.MaxColumnNum = datColumn.VarNameColumnNum;
				}
				else if(CsvArray[0][i] == "POU/Worksheet")
				{
					bFindWorksheetFields = true;
					datColumn.WorkSheetColumnNum = i;
					if(datColumn.WorkSheetColumnNum > datColumn.MaxColumnNum)
					{
						datColumn.MaxColumnNum = datColumn.WorkSheetColumnNum;
					}
				}
				else if(CsvArray[0][i] == "Datatype")
				{
					bFindDataTypeFields = true;
					datColumn.DataTypeColumnNum = i;
					if(datColumn.DataTypeColumnNum > datColumn.MaxColumnNum)
					{
						datColumn.MaxColumnNum = datColumn.DataTypeColumnNum;
					}
				}
				else if(CsvArray[0][i] == "I/O Address")
				{
					bFindAddressFields = true;
					datColumn.AddressColumnNum = i;
					if(datColumn.AddressColumnNum > datColumn.MaxColumnNum)
					{
						datColumn.MaxColumnNum = datColumn.AddressColumnNum;
					}
				}
				else if(CsvArray[0][i] == "Comment")
				{
					bFindCommentFields = true;
					datColumn.CommentColumnNum = i;
					if(datColumn.CommentColumnNum > datColumn.MaxColumnNum)
					{
						datColumn.MaxColumnNum = datColumn.CommentColumnNum;
					}
				}
				else if(CsvArray[0][i] == "Blocktype")
				{
					bFindBlockTypeFields = true;
					datColumn.BlockTypeColumnNum = i;
					if(datColumn.BlockTypeColumnNum > datColumn.MaxColumnNum)
					{
						datColumn.MaxColumnNum = datColumn.BlockTypeColumnNum;
					}
				}
			}

			// 全てのフィールドを見つけられなかった場合は、フォーマットエラー
			if(!bFindVariablesFields || !bFindWorksheetFields
				|| !bFindDataTypeFields || !bFindAddressFields
				|| !bFindCommentFields || !bFindBlockTypeFields)
			{
				// ファイルフォーマットエラー
				return false;
			}

			// Reached only when all six header names were found.
			return true;
		}

		/// <summary>
		/// Open the CSV File and Analyze the Column locations.
		/// returns null, if something went wrong.
		/// </summary>
		private CsvRecord[] OpenCSVFile(string filePath, ref VarDataColumn datColumn)
		{
			// A null or empty path fails before the file is read.
			if (filePath == null || filePath.Length <= 0)
			{
				return null;
			}

			// construct with Shift_JIS coding
			Encoding enc = Encoding.GetEncoding(932);
			// Code page 932 is used here and when reading the records, and LogFailedData uses it
			// too.
			int count = FileLineCount(filePath, enc);
			if (count <= 0)
			{
				return null;
			}
			// The file is read twice, once to count the non-empty lines and once to build that
			// many records.
			CsvRecord[] CsvArray = CreateCsvRecord(filePath, enc, count);

			//
			// Header行を確認し、各フィールドが存在するかを確認
			//
			if (!CheckFileHeader(CsvArray, ref datColumn))
			{
				return null;
			}

			return CsvArray;
		}

		/// <summary>
		/// Function to enable Importing of Variables from CSV File.
		/// </summary>
		private RESULT_IMPORT ImportVarFromCSV(
			CsvRecord[] csvArray,
			VarDataColumn datColumn,
			bool bImportComments,
			ref int importedVariableCount,
			ref BRAVOLIN_ImportDlg impDlg
			)
		{
			// The line count includes the header row, which the loop below skips, and it sets the
			// progress bar range.
			int iLinecount = csvArray.Length;

			try
			{
				// Variable額NGだった変数の数を初期化
				m_ImportFailCount = 0;
				// The success count, failure count and log are reset for each import, and the
				// overwrite choice goes back to asking.
				importedVariableCount = 0;
				// 失敗したインポート情報(エラーログ)
				m_FailedVariablesLog.Clear();

				// Overwrite option set to 0 .
				m_OverWriteMode = (int)OVERWRITE_OPTIONS.OVERWRITE_ASK;

				// Display the data in ProgressBar
				impDlg.SetProgressRange(0, iLinecount);

				//
				// 変数情報部分を解釈
				// 第0行目はタイトル行なので、インポートしない
				//
				for (int i=1; i<iLinecount; i++)
				{
					// check for cancel
					if(impDlg.Abort)
					{
						// Cancel returns at once; ImportFile then restores the worksheets and the
						// flag, and the staged entries are never committed.
						return RESULT_IMPORT.CANCEL;
					}

					// ProgressBarの表示を一つ進める
					IncrementProgressValue(ref impDlg);

					//
					// 行フォーマット確認
					//
					if(csvArray[i].GetCols() <= datColumn.MaxColumnNum)
					{
						// Rows with too few columns to reach MaxColumnNum are skipped silently and
						// not counted as failures; with MaxColumnNum 5, a row needs at least 6
						// columns.
						continue;
					}

					// モジュールタイプがVAR_EXTERNALの行
					// ロケーション変数名が無記入の行
					// は無視する
					if (string.Compare(csvArray[i][datColumn.BlockTypeColumnNum], 0, "VAR_EXTERNAL", 0, 12) == 0
						|| csvArray[i][datColumn.VarNameColumnNum].Length == 0)
					{
						// Rows whose block type begins with VAR_EXTERNAL, or whose variable name
						// is empty, are skipped without counting.
						continue;
					}

					ImportData data;
					data.workSheet = csvArray[i][datColumn.WorkSheetColumnNum];
					data.variableName = csvArray[i][datColumn.VarNameColumnNum];
					data.dataType = csvArray[i][datColumn.DataTypeColumnNum];
					data.address = csvArray[i][datColumn.AddressColumnNum];
					data.comment = csvArray[i][datColumn.CommentColumnNum];

					// Only rows that ImportVar accepts are counted as imported; skipped overwrites
					// and failures are not.
					if (ImportVar(data, bImportComments, ref impDlg))
					{
						importedVariableCount++;
					}
				}

				return RESULT_IMPORT.SUCCESS;
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message);
				// Any exception shows its message and returns FAILURE, which makes ImportFile undo
				// the sheets added so far.
				return RESULT_IMPORT.FAILURE;
			}
		}

		private void ShowCompleteCSVMsg(ref BRAVOLIN_ImportDlg impDlg, int ImportedVarCount)
		{			
			string strMsg;
			// With failures, the summary asks whether to save the failure log; otherwise it shows
			// the count, or the text for no importable variables.
			if (m_ImportFailCount > 0)
			{
				strMsg = ImportedVarCount.ToString() + m_rmString.GetString( "VAR_MSG_CSV_IMPORT_COUNT" );	// "個の変数をインポートしました。"
				strMsg += "\n";
				strMsg += m_ImportFailCount.ToString() + m_rmString.GetString( "VAR_MSG_CSV_IMPORT_FAIL_COUNT" );	// "個の変数がインポートに失敗しました。"
				strMsg += "\n";
				strMsg += "\n";
				strMsg += m_rmString.GetString( "VAR_MSG_CSV_ERROR_LOG" );	// "失敗した変数の一覧をログ保存しますか？"
				if (MessageBox.Show(
					impDlg,
					strMsg , 
					m_rmString.GetString( "VAR_TITLE_CSV_IMPORT_ERROR" ),	// "CSVインポートエラー"
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					LogFailedData(true, ImportedVarCount, m_ImportFailCount);
				}
			}
			else
			{
				if (ImportedVarCount == 0)
				{
					strMsg = m_rmString.GetString( "VAR_MSG_CSV_IMPORT_COUNT_ZERO" );	// "インポート可能な変数は見つかりませんでした。"
				}
				else
				{
					strMsg = ImportedVarCount.ToString() + m_rmString.GetString( "VAR_MSG_CSV_IMPORT_COUNT" );	// "個の変数をインポートしました。"
				}

				MessageBox.Show(impDlg,
					strMsg,
					m_rmString.GetString( "VAR_TITLE_CSV_IMPORT_COUNT" ),	//"CSVインポート完了"
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
			}
			
			// The flag is set only when at least one row was imported.
			if (ImportedVarCount > 0)
			{
				// Since variables were imported, set the FileChanged to True.
				SetFileChanged();
			}
		}

		private bool ConfirmDefineVarName(
			ushort usWorkSheet,
			string strVarName,
			ref BRAVOLIN_ImportDlg impDlg,
			ref int iModify)
		{
			// Hashtableに、usWorkSheet.strVarNameがあるかを調べる
			string strKey = CreateHashKey(usWorkSheet, strVarName);
			// A name already in the same worksheet, among the existing or already imported
			// entries, is handled according to the overwrite mode.
			if( m_ImpVarNameTable.ContainsKey(strKey) )
			{
				switch(m_OverWriteMode)
				{
					case (int)OVERWRITE_OPTIONS.OVERWRITE_ASK:
						BRAVOLIN_ImportConfirm fxConfirm =  new BRAVOLIN_ImportConfirm();
						fxConfirm.lbVarName.Text = strVarName;
						// The user decides per name; with Apply to all checked, the choice becomes
						// the mode for the rest of this import.
						DialogResult dlgrslt = fxConfirm.ShowDialog(impDlg);
						
						// Overwrite this Variable ?
						if (dlgrslt == DialogResult.No)
						{
							// Over written = No, Is Apply to all checkbox clicked?
							if (fxConfirm.chApplyToAll.Checked)
							{
								// Then Set OverWriteMode to Not.
								m_OverWriteMode = (int)OVERWRITE_OPTIONS.OVERWRITE_NONE;
							}

							// Skip this and go to the next variable.
							return false;
						}
						else
						{
							// Any result other than No is treated as overwrite, and iModify
							// receives the staging index of the existing entry.
							if (fxConfirm.chApplyToAll.Checked)
							{
								// Then Set OverWriteMode to Yes.
								m_OverWriteMode = (int)OVERWRITE_OPTIONS.OVERWRITE_ALL;
							}

							// VarNameが既にm_VarNameTableにあった場合は、
							// 追加はせず、
							// 同じ変数のエントリ番号を、書き換え対象のインデックスとして控えておく
							iModify = (int)m_ImpVarNameTable[strKey];
							return true;
						}
					case (int)OVERWRITE_OPTIONS.OVERWRITE_ALL:
						// 書き換え対象があるインデックス
						iModify = (int)m_ImpVarNameTable[strKey];
						return true;
					// Returning false skips the row without logging or counting a failure.
					case (int)OVERWRITE_OPTIONS.OVERWRITE_NONE:
						return false;
				}
			}

			// A new name returns true with iModify left at -1, so ImportVar appends it.
			return true;
		}
		
		private bool ImportVar(
			ImportData impData,
			bool bImportComments,
			ref BRAVOLIN_ImportDlg impDlg)
		{
			//
			// 変数情報を作成
			//
			VAREntry newVar;

			// All fields start at zero or empty, so anything the row does not set stays blank;
			// this includes the comment when comments are not imported, also for an entry being
			// overwritten.
			newVar.m_strVarName = "";
			newVar.m_ulVarNameOffset = 0;
			newVar.m_usVarNameLength = 0;
			newVar.m_usDeviceCode = 0;
			newVar.m_usDataType = 0;
			newVar.m_usVarNameLength = 0;

			newVar.m_strComment = "";
			newVar.m_ulCommentOffset = 0;
			newVar.m_usCommentLength = 0;

			newVar.m_ulAddress = 0;
			newVar.m_ucBitPosition = 0;
			newVar.m_ucDeviceType = 0;
			newVar.m_usWorkSheet = 0;

			//
			// ワークシート取得 
			// 該当するワークシートがなれば登録する
			int iWorkSheetIndex = GetWorksheetFromCSV(impData.workSheet);
			// A worksheet text that cannot be parsed or added rejects the row without a log entry
			// or a failure count.
			if (iWorkSheetIndex == -1)
			{
				return false;
			}
			//変数に登録するワークシート
			newVar.m_usWorkSheet = (ushort)iWorkSheetIndex;

			// check valid and if exist, get modify index (not need appending index).
			int iModify = -1;
			if (ConfirmDefineVarName(newVar.m_usWorkSheet, impData.variableName, ref impDlg, ref iModify) == false)
			{
				return false;
			}
			//変数名
			newVar.m_strVarName = impData.variableName;

			//
			// データ型を取得
			//
			//変数にデータ型を登録
			bool bFinddatatype = false;
			// Type names are matched exactly, case included, against every type; the loop does not
			// stop, so the last match sets the index.
			for( int i=0;i<m_VARFile.m_DataTypeCount; i++)
			{
				if( string.Compare(impData.dataType, m_VARFile.m_stDataTypeList[i].m_strName) == 0 )
				{
					bFinddatatype = true;
					newVar.m_usDataType = (ushort)i;
				}
			}
			// An unknown type name is logged and counted as a failure.
			if (bFinddatatype == false)
			{
				string strLocalErr = impData.variableName + ":" + m_rmString.GetString( "VAR_ERROR_LOG_ERROR1" );	// "存在しないデータ型です。"
				m_FailedVariablesLog.Add(strLocalErr);
				m_ImportFailCount ++;
				return false;
			}

			//
			// アドレス情報取得
			//
			byte []devEntry;
			bool bBit = false;
			// BOOL variables are parsed as bit addresses; other types try the bit form first and
			// then the word form.
			if (newVar.m_usDataType == (ushort)VARDataType.VARDataTypeID.BOOL)
			{
				bBit = true;
			}

			// GetAddressFromCSV checks and normalises the text first, and a null result is logged
			// as a failure.
			string strAddress = GetAddressFromCSV(impData.address);
			if (strAddress == null)
			{
				// アドレス表現が間違っています。
				string strLocalErr = impData.variableName + ":" + m_rmString.GetString( "VAR_ERROR_LOG_ERROR5" );
				m_FailedVariablesLog.Add(strLocalErr);
				m_ImportFailCount ++;
				return false;
			}

			//
			// アドレス表現文字列をデータに変換
			// ビットの場合は、第一引数にtrueをセットしたらそのまま変換
			// ビットではない場合は、
			//　	チェックの時に第一引数をtrueにして、不成功の場合は一回目と同じ引数でチェック
			//
			bool bStringErr = false;
			if(bBit)
			{
				if (m_EXTFile.StringToDeviceItem(0,	strAddress, out devEntry, true) != 0)
				{
					bStringErr = true;
				}
			}
			else
			{
				// A non-bit address fails here only if neither parse succeeds.
				if (m_EXTFile.StringToDeviceItem(0, strAddress, out devEntry, true) != 0
					&& m_EXTFile.StringToDeviceItem(0, strAddress, out devEntry, false) != 0)
				{
					bStringErr = true;
				}
				else if ((devEntry[0] & 0x0F) != 0 || m_EXTFile.DeviceItemToString(0, devEntry, out strAddress, false) != 0)
				{	
					// A non-bit address must also have a zero bit position in the low nibble of
					// byte 0 and must convert back to text without error.
					bStringErr = true;
				}
			}
			if (bStringErr)
			{
				string strLocalErr = impData.variableName + ":" + m_rmString.GetString( "VAR_ERROR_LOG_ERROR4" );	// "アドレスが違っています。"
				m_FailedVariablesLog.Add(strLocalErr);
				m_ImportFailCount ++;
				return false;
			}

			//devicecode 2バイトに格納
			ushort devcode = (ushort)devEntry[2];
			// The device code is read little-endian from bytes 2 and 3, but m_ucDeviceType keeps
			// only its low byte, which is byte 2.
			devcode |= (ushort)((devEntry[3]) << 8);
			newVar.m_ucDeviceType = (byte)(devcode);

			//アドレス部分(digit 4)
			newVar.m_ulAddress = (uint)devEntry[4] + ((uint)devEntry[5] << 8)
				+ ((uint)devEntry[6] << 16) + ((uint)devEntry[7] << 24);

			//Bit Position
			newVar.m_ucBitPosition = (byte) (devEntry[0] & 0x0F);

			// コメントをインポートする場合
			if (bImportComments)
			{
				// Set the comment read from file
				if (impData.comment.Length > 255)
				{
					// Comments longer than 255 characters are cut to their first 255.
					newVar.m_strComment = impData.comment.Substring(0, 255);
				}
				else
				{
					newVar.m_strComment = impData.comment;
				}
			}

			//
			// 同一変数名が存在している場合は書き換え、
			// 存在していなかったら、新規変数追加
			//
			if (iModify >= 0)
			{
				// An existing name is overwritten in place in the staging list with the new
				// worksheet, type, address and comment.
				ModifyImportVAREntry(iModify, newVar);
			}
			else
			{
				// New names are appended after the existing entries; AddImpVAREntry updates the
				// count and the name table, or fails the row once the count is at its limit.
				return AddImpVAREntry(newVar);
			}

			return true;
		}

		private string GetAddressFromCSV(string strInAddress)
		{
			string strAddress = strInAddress;

			// '%', the area letter and the size letter come first
			if (strInAddress.Length < 3)
			{
				return null;
			}

			// check '%'
			if (strInAddress[0] != '%')
			{
				return null;
			}
			
			// check 'M', 'I', 'Q'
			if (strInAddress[1] != 'M' && 
				strInAddress[1] != 'I' && 
				strInAddress[1] != 'Q')
			{
				return null;
			}

			// check 'X', 'W', 'D'
			if (strInAddress[2] == 'X' || strInAddress[2] == 'W')
			{
				// OK
			}
			else if (strInAddress[2] == 'D')
			{
				// D is rewritten as W, so "%ID10" becomes "%IW10".
				strAddress = strInAddress.Substring(0, 2) + 'W'	+ strInAddress.Substring(3);
			}
			else
			{
				return null;
			}

			// M以外はここでＯＫ
			if (strInAddress[1] != 'M')
				return strAddress;

			// check address pattern (%MX以下について下のように正規化する)
			// 開始位置,　终了位置,　bit位置
			// &nnn                                 error
			// &nnn.nnn                             nnn.1.nnn
			// &nnn.nnn.nnn                         nnn.nnn.nnn
			// &nnn.nnn.nnn.nnn                     error

			const int ADDRESS_HADER_LENGTH = 3;

			// check '.'
			int count = 0;
			// Dots are counted in the original text; more than three rejects the address.
			int separatorPos = strInAddress.IndexOf('.');
			while(separatorPos != -1)
			{
				count++;

				if (count > 3)
				{
					return null;
				}

				separatorPos = strInAddress.IndexOf('.', separatorPos + 1);
			}

			// For %M addresses the dot count decides: a missing leading part is filled with "1.",
			// and any count outside the allowed ones gives null.
			switch(strInAddress[2])
			{
				// %MXのとき
				case 'X':
					switch(count)
					{
						// %MXnnn		->	%MXnnn.1.nnn
						case 1:
							// %MX with one dot gets "1." after the three header characters:
							// "%MX10.3" becomes "%MX1.10.3".
							strAddress
								= strAddress.Substring(0, ADDRESS_HADER_LENGTH)
								+ "1."
								+ strAddress.Substring(ADDRESS_HADER_LENGTH);

							return strAddress;

						// %MXnnn.nnn		->	OK
						// %MXnnn.nnn.nnn	->	OK
						case 2:
						case 3:
							// %MX with two or three dots is returned as written.
							return strAddress;

						// これは%MXではchkされないはず
						case 0:
						default:
							return null;
					}

				// %MW, %MD
				default:
					switch(count)
					{
						// %MDnnn		->	%MDnnn.1.nnn
						case 0:
							// %MW or %MD with no dot gets "1." inserted the same way: "%MD10"
							// becomes "%MW1.10", because D was already turned into W.
							strAddress
								= strAddress.Substring(0, ADDRESS_HADER_LENGTH)
								+ "1."
								+ strAddress.Substring(ADDRESS_HADER_LENGTH);

							return strAddress;

						// %MDnnn.nnn		->	OK
						// %MDnnn.nnn.nnn	->	OK
						case 1:
						case 2:
							return strAddress;

						default:
							// %MW or %MD with three dots is refused.
							return null;
					}
			}
		}

		private int GetWorksheetFromCSV(string strWorkSheetIn)
		{
			string strConfiguration = null;
			string strResource = null;
			string strWorksheet = null;

			// Returns -1 when the text does not parse. Otherwise AddWorkSheet returns the existing
			// sheet's index or adds a new sheet to m_VARFile, which is why ImportFile backs up the
			// list.
			if (DivideWorksheetName(strWorkSheetIn, out strConfiguration, out strResource, out strWorksheet) != 0)
			{
				return -1;
			}

			return AddWorkSheet(strConfiguration, strResource, strWorksheet);
		}

		private int DivideWorksheetName(
			string strWorkSheetIn,
			out string strConfiguration,
			out string strResource,
			out string strWorksheet)
		{
			// The text must contain a backslash, and its first part must be "C" or "POE".
			int index = strWorkSheetIn.IndexOf('\\');
			if (index == -1)
			{
				strConfiguration = strResource = strWorksheet = null;
				return -1;
			}

			string strFirst = strWorkSheetIn.Substring(0, index);
			if (strFirst == "C")
			{
				// With "C" the form is C\Config\R\Resource\Worksheet.VB, so "C\Cfg\R\Res\Main.VB"
				// gives Cfg, Res and Main.
				strFirst = strWorkSheetIn.Substring(index + 1);

				// \の位置を探す
				index = strFirst.IndexOf('\\');
				if (index == -1)
				{
					strConfiguration = strResource = strWorksheet = null;
					return -1;
				}

				// ConfigurationNameの取り出し
				strConfiguration = strFirst.Substring( 0, index );

				// 次はResourceであっているかチェック
				if (strFirst[index+1] != 'R')
				{
					// Reached when the part after the configuration does not start with R; on
					// success, the three characters backslash, R and backslash are skipped.
					strConfiguration = strResource = strWorksheet = null;
					return -1;
				}

				// 解析済みの部分を削除
				strFirst = strFirst.Substring(index+3);
			}
			else if (strFirst == "POE")
			{
				// With "POE" there is no configuration: "POE\Res\Main.VGR" gives an empty
				// configuration, Res and Main.
				strConfiguration = "";
				strFirst = strWorkSheetIn.Substring(index + 1);
			}
			else
			{
				strConfiguration = strResource = strWorksheet = null;
				return -1;
			}

			index = strFirst.IndexOf('\\');
			if (index == -1)
			{
				strConfiguration = strResource = strWorksheet = null;
				return -1;
			}

			// The resource ends at the next backslash, and the worksheet ends at the first dot
			// after it.
			strResource = strFirst.Substring(0, index);

			strFirst = strFirst.Substring(index+1);
			index = strFirst.IndexOf('.');
			if (index == -1)
			{
				strConfiguration = strResource = strWorksheet = null;
				return -1;
			}

			strWorksheet = strFirst.Substring(0, index);
			strFirst = strFirst.Substring(index+1);

			// The suffix after the dot must be exactly VB or VGR.
			if (strFirst != "VB" && strFirst != "VGR")
			{
				strConfiguration = strResource = strWorksheet = null;
				return -1;
			}

			// 0 means all three outputs are set; every failure sets them to null and returns -1.
			return 0;
		}

		/// <summary>
		/// Function to enable Importing of Data Types from IEC File.
		/// </summary>
		private RESULT_IMPORT ImportIECFile(
			ref BRAVOLIN_ImportDlg impDlg,
			string strFilePath,
			ref bool bDataTypeSectionFound,
			ref bool bDataFormatError)
		{
			try
			{
				// The progress range is the count of non-empty lines, though only lines read
				// inside TYPE blocks advance it.
				int iLinecount = FileLineCount(strFilePath, Encoding.GetEncoding(932));

				impDlg.SetProgressRange(0, iLinecount);

				StreamReader sr = new StreamReader(strFilePath, Encoding.GetEncoding(932));

				string strLine = null;
				int iPos;

				//
				// 変数ファイルを開いて、テキストを逐次読み込み
				//
				// Imported的成功数を初期化しておく
				m_ImportFailCount = 0;
				m_FailedVariablesLog.Clear();
				m_OverWriteMode = (int)OVERWRITE_OPTIONS.OVERWRITE_ASK;
				m_ImportDataTypeCount = 0;
				// Lines outside a TYPE block are read and ignored, and a file may hold several
				// TYPE blocks.
				while ((strLine = ReadLineAndTrim(sr)) != null)
				{
					// check for comments
					if ((strLine = RemoveComments(sr, strLine)) == null)
					{
						// RemoveComments returns null for a comment left open at the end of the
						// file, which ends the scan.
						break;
					}

					// A block opens only on a line that is exactly TYPE after trimming and comment
					// removal.
					if (strLine != "TYPE")
					{
						continue;
					}

					//
					// 型部分開始
					//
					// END_TYPEが見つかるまで Loop
					bDataTypeSectionFound = true;

					while((strLine = ReadLineAndTrim(sr)) != null)
					{
						if ((strLine = RemoveComments(sr, strLine)) == null)
						{
							break;
						}

						// コメント部分と ';'が無いYVのみの行は、解析しない
						if (strLine.Length == 0)
						{
							// Lines left empty after comment removal are skipped without advancing
							// the progress bar.
							continue;
						}

						if (impDlg.Abort)
						{
							// 取消ボタンが押されたら中断
							sr.Close();
							return RESULT_IMPORT.CANCEL;
						}

						// ProgressBarの表示を一つ進める
						IncrementProgressValue(ref impDlg);

						// END_TYPEが見つかったら、
						if (strLine == "END_TYPE")
						{
							// インポート終了
							break;
						}

						try
						{
							// ;が行末に見つかるまで、LOOP
							// Remove comments.
							strLine = InsureLineEndsWith(sr, strLine, ';');
							if (strLine == null)
							{
								// The end of the file before ';' marks a format error and leaves
								// the block.
								bDataFormatError = true;
								break;
							}

							// Remove Tabs	#2624
							strLine = strLine.Trim();

							// ':'が行内に見つからなかった場合は、解析せずに、次行へ
							if ((iPos = strLine.IndexOf(":")) == -1)
							{
								// A statement without ':' has no name and is skipped.
								continue;
							}

							//
							// strName
							//
							ArrayList alDataType = new ArrayList();

							// The type name is the trimmed text before the first ':', and the rest
							// is its definition; the name goes first into alDataType.
							string strName = strLine.Substring(0, iPos);
							// Space Trimming
							strName = strName.Trim();

							strLine = strLine.Substring(iPos + 1);
							// Space Trimming
							strLine = strLine.Trim();

							//
							// 解析結果を格納
							//
							alDataType.Add(strName);

							//
							// 2005.11.8 修正
							//
							// if "STRUCT" : val { : val}005 END_STRUCT ;
							//
							if ((iPos = strLine.IndexOf("STRUCT", 0, Math.Min(6, strLine.Length))) != -1)
							{
								// STRUCT can match only at the start, since the search covers just
								// its own length; the members follow until a line containing
								// END_STRUCT.
								bool bReadError = false;
								// STRUCTの文章の残りの部分を読む
								strLine = strLine.Substring(iPos + 6);

								// Removing spaces	#2624
								strLine = strLine.Trim();

								// Loop until END_STRUCT
								while (strLine.IndexOf("END_STRUCT") == -1)
								{
									// Find the next delimiter
									if ((iPos = strLine.IndexOf(":")) == -1)
									{
										// A member line without ':' is a read error for the whole
										// structure.
										bReadError = true;
										break;
									}

									//
									// 変数名と、型名の位置をストアして、次へ
									//
									// 変数名取得
									string strSubItemName = strLine.Substring(0, iPos);

									// Removing space	#2624
									strSubItemName = strSubItemName.Trim();

									//変数名の位置
									++iPos;

									// データ型文字列を strVal にとる
									string strSubItemVal = strLine.Substring(iPos, strLine.Length - 1 - iPos);

									// Removing space	#2624
									strSubItemVal = strSubItemVal.Trim();

									// Each member adds its name and its type, taken without the
									// final ';'. For "Pt : STRUCT", "x : INT;", "y : BOOL;" and
									// "END_STRUCT;" the list becomes Pt, x, INT, y, BOOL.
									alDataType.Add(strSubItemName);
									alDataType.Add(strSubItemVal);

									//
									// 次文読出し
									//
									strLine = sr.ReadLine();
									// The next raw line is read directly, skipping empty lines;
									// the end of the file here is a read error.
									while (strLine != null && strLine.Length == 0)
									{
										strLine = sr.ReadLine();
									}

									if (strLine == null)
									{
										bReadError = true;
										break;
									}

									// check for cancel
									if(impDlg.Abort)
									{
										sr.Close();
										return RESULT_IMPORT.CANCEL;
									}

									// ProgressBarの表示を一つ進める
									IncrementProgressValue(ref impDlg);

									// ;が行末に見つかるまで、コメントなどを削除しなからLOOP
									strLine = InsureLineEndsWith(sr, strLine, ';');
									if (strLine == null)
									{
										bReadError = true;
										break;
									}
								}

								// check read error
								if (bReadError)
								{
									// 変数名
									string strLocalErr = strName + ":" + m_rmString.GetString( "VAR_ERROR_LOG_ERROR2" );	// "定義文にエラーが見つかりました。"
									m_FailedVariablesLog.Add(strLocalErr);
									m_ImportFailCount ++;
								}
								else
								{
									// A read error logs the structure and counts it; otherwise
									// ImportDataType decides, and a false result is counted as a
									// failure.
									if (!ImportDataType(impDlg, false, alDataType))
									{
										m_ImportFailCount ++;
									}
								}

							}
							//
							// if "ARRAY" $d .. $d "OF" val
							//
							else if ((iPos = strLine.IndexOf("ARRAY", 0, Math.Min(5, strLine.Length))) != -1)
							{
								// ARRAY also matches only at the start; "Arr : ARRAY [0..9] OF
								// INT;" yields Arr, 0, 9 and INT.
								bool bReadError = false;
								string strStart = "0";
								string strEnd = "";
								string strType = "";

								strLine = strLine.Substring(iPos + 5);
								strLine = strLine.Trim();

								// OF を指標に
								if ((iPos = strLine.IndexOf("OF")) != -1)
								{
									// The text before the first OF holds the bounds, and the text
									// after it, without the final ';', is the element type.
									strEnd = strLine.Substring(0, iPos);
									strEnd = strEnd.Trim();
									iPos += 2;
									strType = strLine.Substring(iPos, strLine.Length - 1 - iPos);
									strType = strType.Trim();

									// .. で開始位置と終了位置に分ける
									if ((iPos = strEnd.IndexOf("..")) == -1)
									{
										bReadError = true;
									}
									else
									{
										strStart = strEnd.Substring(0, iPos);
										strEnd = strEnd.Substring(iPos+2);

										// 開始位置文字列の不要部分を取り去る
										if ((iPos = strStart.IndexOf("[")) == -1)
										{
											bReadError = true;
										}
										else
										{
											strStart = strStart.Substring(iPos+1).Trim();

											// Bounds are parsed as integers and written back, so "
											// 01" becomes "1"; text that is not a number throws
											// and is caught below as a format error.
											int iStart = int.Parse(strStart);
											strStart = iStart.ToString();
											
											// 終了位置文字列の不要部分を取り去る
											if ((iPos = strEnd.IndexOf("]")) == -1)
											{
												bReadError = true;
											}
											else
											{
												strEnd = strEnd.Substring(0, iPos).Trim();

												int iEnd = int.Parse(strEnd);
												strEnd = iEnd.ToString();
											}
										}
									}
								}
								else
								{
									bReadError = true;
								}

								// Without a read error, the start, end and element type follow the
								// name, giving the four items ImportDataType requires for an
								// array.
								if (!bReadError)
								{
									alDataType.Add(strStart);
									alDataType.Add(strEnd);
									alDataType.Add(strType);
								
									if (!ImportDataType(impDlg, true, alDataType))
									{
										m_ImportFailCount ++;
									}
								}
								else
								{
									// 変数名
									string strLocalErr = strName + ":" + m_rmString.GetString( "VAR_ERROR_LOG_ERROR2" );	// "定義文にエラーが見つかりました。"
									m_FailedVariablesLog.Add(strLocalErr);
									m_ImportFailCount ++;
								}
							}
						}
						catch
						{
							//
							// エラー表示をせずにデータ型取り込み不可能エラーとして非矛盾的に解決
							//
							bDataFormatError = true;
						}
					}

					// 該当のデータタイプが見つける前にファイルの終わりに達していた場合は、
					// 不正なフォーマットと判断して終了
					if (strLine == null || strLine.Trim() != "END_TYPE")
					{
						// The block must end on END_TYPE; the end of the file or an earlier break
						// marks a format error and stops the scan.
						bDataFormatError = true;
						break;
					}
				}

				// The progress bar is filled at the end, since not every line advanced it.
				sr.Close();

				// ProgressBarの表示を一つ進める
				impDlg.NowValue = impDlg.MaxValue;
			}
			catch (Exception exp)
			{
				// Any exception outside the per-statement catch, such as one while opening the
				// file, returns FAILURE, and ImportFile restores the type list.
				MessageBox.Show(exp.Message);
				return RESULT_IMPORT.FAILURE;
			}

			return RESULT_IMPORT.SUCCESS;
		}

		/// <summary>
		/// Show MessageBox according to the result
		/// </summary>
		private void ShowCompleteIECMsg(
			BRAVOLIN_ImportDlg impDlg,
			bool bDataTypeSectionFound,
			bool bDataFormatError)
		{
			// A file without a TYPE block gets only the format message, with no counts.
			if (!bDataTypeSectionFound)
			{
				//
				// 型部分が存在していなかった場合はエラー
				//
				MessageBox.Show (
					impDlg,
					m_rmString.GetString( "VAR_MSG_IEC_FORMAT_ERROR" ) + m_rmString.GetString( "VAR_ERROR_IEC_FORMAT" ),	// "IECファイルフォーマットエラー"
					m_rmString.GetString( "VAR_TITLE_IEC_IMPORT_ERROR" ),	// "IECインポートエラー"
					MessageBoxButtons.OK,
					MessageBoxIcon.Information
					);
			}
			else
			{
				// 書式エラー
				if (bDataFormatError)
				{
					// A format error is reported first, and the count summary still follows.
					MessageBox.Show (
						impDlg,
						m_rmString.GetString( "VAR_MSG_IEC_FORMAT_ERROR" ) + m_rmString.GetString( "VAR_ERROR_IEC_FORMAT" ),	// "IECファイルフォーマットエラー"
						m_rmString.GetString( "VAR_TITLE_IEC_IMPORT_ERROR" ),	// "IECインポートエラー"
						MessageBoxButtons.OK,
						MessageBoxIcon.Information);
				}

				string strMsg;
				// The counts here are of data types; with failures, the user may save the log,
				// which is then written under the data-type headings.
				if (m_ImportFailCount > 0)
				{
					strMsg = m_ImportDataTypeCount.ToString() + m_rmString.GetString( "VAR_MSG_IEC_IMPORT_COUNT" );	// "個のデータ型をインポートしました。"
					strMsg += "\n";
					strMsg += m_ImportFailCount.ToString() + m_rmString.GetString( "VAR_MSG_IEC_IMPORT_FAIL_COUNT" );	// "個のデータ型がインポートに失敗しました。"
					strMsg += "\n";
					strMsg += "\n";
					strMsg += m_rmString.GetString( "VAR_MSG_CSV_ERROR_LOG" );	// "失敗した変数の一覧をログ保存しますか？"
					DialogResult diagRes = MessageBox.Show(
						impDlg,
						strMsg , 
						m_rmString.GetString( "VAR_TITLE_IEC_IMPORT_ERROR" ) ,	// "IECインポートエラー"
						MessageBoxButtons.YesNo, 
						MessageBoxIcon.Exclamation );
					if(diagRes == DialogResult.Yes)
					{
						LogFailedData(false, m_ImportDataTypeCount, m_ImportFailCount);
					}
				}
				else
				{
					if (m_ImportDataTypeCount == 0)
					{
						strMsg = m_rmString.GetString( "VAR_MSG_IEC_IMPORT_COUNT_ZERO" );	// "インポート可能なデータ型は見つかりませんでした。"
					}
					else
					{
						strMsg = m_ImportDataTypeCount.ToString() + m_rmString.GetString( "VAR_MSG_IEC_IMPORT_COUNT" );	// "個のデータ型をインポートしました。"
					}

					MessageBox.Show(impDlg,
						strMsg,
						m_rmString.GetString( "VAR_TITLE_IEC_IMPORT_COUNT" ),	// "IECインポート完了"
						MessageBoxButtons.OK,
						MessageBoxIcon.Information);
				}
			}

			// The flag is set only if at least one type was imported.
			if (m_ImportDataTypeCount > 0)
			{
				// Since data types were imported, set the FileChanged to True.
				SetFileChanged();
			}
		}

		private bool ImportDataType(
			BRAVOLIN_ImportDlg impDlg,
			bool bIsArray,
			ArrayList alDataType)
		{
			// An array needs a name, start, end and element type; a structure needs a name and at
			// least one member name and type.
			if (bIsArray)
			{
				if (alDataType.Count < 4)
				{
					return false;
				}
			}
			else
			{
				if (alDataType.Count < 3)
				{
					return false;
				}
			}

			// 文字配列にして解析
			string[] localArray = new string[alDataType.Count];
			for(int i=0;i<alDataType.Count;i++)
				localArray[i] = (string)alDataType[i];

			// 既に同名の変数があるか調べる
			// Find whether this VarName already exists in DataTypes.
			bool bExists = false;
			int iFoundDataTypeIndex = 0;
			// The first type with exactly the same name is the one considered for overwriting.
			for(int i = 0;i < m_VARFile.m_DataTypeCount;i++)
			{
				if( localArray[0] == m_VARFile.m_stDataTypeList[i].m_strName)
				{
					bExists = true;
					iFoundDataTypeIndex = i;
					break;
				}
			}

			if(bExists)
			{
				//
				// 既に同じアイテム名が存在していた場合の処理
				//

				int iListItem;
				// 既にその名前のデータ型がVAR配列の中に・・・。
				for( iListItem = 0; iListItem < m_MyVAREntryList.Length; iListItem++)
				{
					// A same-named type used by any variable in the working list is refused and
					// logged.
					if( m_MyVAREntryList[iListItem].m_usDataType == iFoundDataTypeIndex)
					{
						string strLocalErr = localArray[0] + ":" + m_rmString.GetString( "VAR_ERROR_LOG_ERROR3" );	// "既に同じ名前の変数が存在しています。"
						m_FailedVariablesLog.Add(strLocalErr);

						return false;
					}
				}

				// 既にその名前のデータ型が機器の中に・・・。
				// DataTypes配列の中を調べ、配列の場合は型に、
				// 構造体名の場合は要素に該当のデータ型が使われていたら false
				bool bFoundUseItem = false;
				int i;
				// Next, any other array whose element type, or any structure with a member of this
				// type, blocks the overwrite.
				for(i = 0; !bFoundUseItem && i < m_VARFile.m_DataTypeCount; i++)
				{
					if( iFoundDataTypeIndex == i )
					{
						continue;
					}
					
					if( m_VARFile.m_stDataTypeList[i].m_usArraySize != 0)
					{
						if (m_VARFile.m_stDataTypeList[i].m_usArrayType == iFoundDataTypeIndex)
						{
							bFoundUseItem = true;
							break;
						}
						
						continue;
					}

					for( int j=0; j<m_VARFile.m_stDataTypeList[i].m_sSubItemsInfo; j++)
					{
						if( m_VARFile.m_stDataTypeList[i].m_stSubItems[j].m_usDataType == iFoundDataTypeIndex)
						{
							bFoundUseItem = true;
							break;
						}
					}
				}
				if (bFoundUseItem)
				{
					string strLocalErr = localArray[0] + ":" + m_rmString.GetString( "VAR_ERROR_LOG_USED_DATA" );	// "既に同じ名前のデータ型が使用されています。"
					m_FailedVariablesLog.Add(strLocalErr);

					return false;
				}

				// 書き込みなしオプションの場合は先に進まずに次行ファイル解釈へ
				if (m_OverWriteMode == (int)OVERWRITE_OPTIONS.OVERWRITE_NONE)
				{
					// With overwriting declined for all, the type is left alone and true is
					// returned, so it counts as neither imported nor failed.
					return true;
				}

				// 書き込みありオプションの場合は先に進んでデータ型を上書き作成
				if (m_OverWriteMode == (int)OVERWRITE_OPTIONS.OVERWRITE_ASK)
				{
					// Asks per name, with a label explaining the type overwrite; No skips the
					// type, and Apply to all fixes the mode for the rest of the file.
					BRAVOLIN_ImportConfirm fxConfirm =  new BRAVOLIN_ImportConfirm();
					fxConfirm.lbVarName.Text = localArray[0];
					fxConfirm.lbCSVImportWarning.Text = m_rmString.GetString( "VAR_MSG_IEC_IMPORT_OVERWRITE" );	// "を上書き更新して齟齬がなければ下記\nボタンをクリックしてください。"
					DialogResult dlgrslt = fxConfirm.ShowDialog(impDlg);
					
					// Overwrite this Variable ?
					if (dlgrslt == DialogResult.No)
					{
						// Over written = No, Is Apply to all checkbox clicked?
						if (fxConfirm.chApplyToAll.Checked)
						{
							// Then Set OverWriteMode to Not.
							m_OverWriteMode = (int)OVERWRITE_OPTIONS.OVERWRITE_NONE;
						}

						// Skip this and go to the next variable.
						return true;
					}
					else
					{
						// Only Yes with Apply to all switches to OVERWRITE_ALL; any other result
						// except No overwrites just this type.
						if (dlgrslt == DialogResult.Yes && fxConfirm.chApplyToAll.Checked)
						{
							// Then Set OverWriteMode to Yes.
							m_OverWriteMode = (int)OVERWRITE_OPTIONS.OVERWRITE_ALL;
						}
					}
				}
			}


			//
			// データ型を追加
			//
			bool bDataTypeModified;
			string strErrmsg;
			int iNewDataTypeIndex;
			// New and existing names go through the same AddDataType call, and on failure its
			// error text is logged with the type name.
			bool bResult = m_VARFile.AddDataType(
				bIsArray,
				localArray,
				out bDataTypeModified,
				out iNewDataTypeIndex,
				false,
				out strErrmsg);
			if (!bResult)
			{
				string strLocalErr = localArray[0] + ":" + strErrmsg;
				m_FailedVariablesLog.Add(strLocalErr);
				return false;
			}
			
			// Only successful adds count toward m_ImportDataTypeCount.
			m_ImportDataTypeCount++;

			return true;
		}

		/// <summary>
		/// function to read until new line and trim the line.
		/// </summary>
		private string ReadLineAndTrim(StreamReader sr)
		{
			string sLine = sr.ReadLine();
			if(sLine == null)
			{
				return null;
			}

			// Returns null at the end of the file, otherwise the line without surrounding
			// whitespace.
			return sLine.Trim();
		}

		/// <summary>
		/// function to read until the line ends with ';'.
		/// This is neccassary to read multiple lines to get to the end of statement.
		/// </summary>	
		private string InsureLineEndsWith(StreamReader sr, string curLine, char endMark)
		{
			// Comments are removed before the end test, and a comment still open at the end of the
			// file gives null.
			if ((curLine = RemoveComments(sr, curLine)) == null)
			{
				return null;
			}

			// Check if the end mark is found. A line left empty by its comments has none.
			if (curLine.Length == 0 || curLine.IndexOf(endMark) != curLine.Length - 1)
			{
				// A line counts as finished only when its first end mark is its last character, so
				// "a;b;" is read further. Joined lines get no separator, so "x : ARRAY [0..3]" and
				// "OF INT;" become "x : ARRAY [0..3]OF INT;".
				string nextLine;
				// If no more lines to read, then break.
				while((nextLine = ReadLineAndTrim(sr)) != null)
				{
					if ((nextLine = RemoveComments(sr, nextLine)) == null)
					{
						return null;
					}

					curLine = curLine + nextLine;
					
					// 末尾が ';'だったら終了
					if (curLine.Length > 0 && curLine.LastIndexOf(endMark) == curLine.Length - 1)
					{
						return curLine;
					}
				}

				// The end of the file before the end mark gives null.
				return null;
			}
			else
			{
				return curLine;
			}
		}

		/// <summary>
		///  (*.*)形式のコメントを削除する
		/// </summary>
		private string RemoveComments(StreamReader sr, string curLine)
		{
			int startPos;
			// Each (* ... *) pair is removed from the first opener to the first closer after it;
			// comments do not nest, so "(* a (* b *) c *)" leaves "c *)".
			while((startPos = curLine.IndexOf("(*")) != -1)
			{
				int endPos = curLine.IndexOf("*)", startPos + 2);
				// A comment without its closer pulls in further lines, joined without a separator,
				// until the closer appears or the file ends.
				while(endPos == -1)
				{
					string nextLine;
					if ((nextLine = ReadLineAndTrim(sr)) == null)
					{
						return null;
					}

					curLine = curLine + nextLine;
					endPos = curLine.IndexOf("*)", startPos + 2);
				}
												
				curLine = curLine.Substring(0, startPos) + curLine.Substring(endPos + 2);
			}

			return curLine.Trim();
		}

		/// <summary>
		/// function to read until the line ends with ';'.
		/// This is neccassary to read multiple lines to get to the end of statement.
		/// </summary>	
		private void ReadUntillLineEndsWith(StreamReader sr, string curLine, char endMark)
		{
			// Check if the end mark is found.
			if (curLine.IndexOf(endMark) != curLine.Length -1)
			{
				// Reads and discards trimmed lines until one ends with endMark or the file ends;
				// the text read is not returned.
				while((curLine = ReadLineAndTrim(sr)) != null)
				{
					// 末尾が ';'だったら終了
					if (curLine.LastIndexOf(endMark) == curLine.Length - 1)
					{
						return;
					}
				}
			}
		}

		private void LogFailedData(
			bool bIsCSVFile,
			int ImportCountOK,
			int ImportCountNG)
		{
			// Select Log file destination, and write the contents.
			// Initial file would be the same name as ImportFile.
			SaveFileDialog.FileName = ImportFileDialog.FileName.Substring(0, ImportFileDialog.FileName.LastIndexOf('.'));

			// The default log name is the import path without its extension; a cancelled dialog
			// writes nothing.
			if (SaveFileDialog.ShowDialog() != DialogResult.OK)
				return;

			// An existing file at the chosen path is overwritten, not appended to.
			StreamWriter sw = new StreamWriter(SaveFileDialog.FileName, false, Encoding.GetEncoding(932));

			//
			// 件数
			//
			string strCount;
			// The log starts with the import path, then the success and failure counts, a heading,
			// and one line per logged failure.
			sw.WriteLine(ImportFileDialog.FileName);
			sw.WriteLine("");
			// CSV logs use the variable wording, and IEC logs use the data-type wording.
			if (bIsCSVFile)
			{
				strCount = ImportCountOK.ToString() + m_rmString.GetString( "VAR_MSG_CSV_IMPORT_COUNT" );	// "個の変数をインポートしました。"
				sw.WriteLine(strCount);
				strCount = ImportCountNG.ToString() + m_rmString.GetString( "VAR_MSG_CSV_IMPORT_FAIL_COUNT" );	// "個の変数がインポートに失敗しました。"
				sw.WriteLine(strCount);
				sw.WriteLine("");
				strCount = m_rmString.GetString( "VAR_ERROR_LOG_FAIL_COUNT" );	// インポートに失敗した変数：%d個
			}
			else
			{
				strCount = ImportCountOK.ToString() + m_rmString.GetString( "VAR_MSG_IEC_IMPORT_COUNT" );	// "個のデータ型をインポートしました。"
				sw.WriteLine(strCount);
				strCount = ImportCountNG.ToString() + m_rmString.GetString( "VAR_MSG_IEC_IMPORT_FAIL_COUNT" );	// "個のデータ型がインポートに失敗しました。"
				sw.WriteLine(strCount);
				sw.WriteLine("");
				strCount = m_rmString.GetString( "VAR_ERROR_LOG_FAIL_COUNT_ST" );	// インポートに失敗した構造体・配列
			}
			sw.WriteLine(strCount);

			//
			// エラーエントリをログに出力
			//
			if (m_FailedVariablesLog.Count > 0)
			{
				for(int i=0;i<m_FailedVariablesLog.Count;i++)
				{
					sw.WriteLine(m_FailedVariablesLog[i].ToString());
				}
			}

			sw.Close();
		}

		#endregion

		#endregion

		#region DrawTree Functions

		/// <summary>
		/// Function to Draw the TreeView, according to the current ListType (Variable, DataType or array).
		/// This is just a cover function, the core is done by overloaded function.
		/// </summary>
		private void DrawTree(int ListType)
		{
			// BeginUpdate and EndUpdate bracket the redraw so the tree repaints once; callers that
			// use the typed overloads directly go without this.
			tvEntryList.BeginUpdate();

			// Switch to the particular list type to Draw.
			switch (ListType)
			{
				case WORKSHEET_LIST:
					DrawTree(m_VARFile.m_stWorkSheetList);
					break;
				case ARRAY_LIST:
					DrawTree(m_VARFile.m_stDataTypeList, true);
					break;
				case STRUCTURE_LIST:
					DrawTree(m_VARFile.m_stDataTypeList, false);
					break;
				case VARIABLE_LIST:
					DrawTree(m_MyVAREntryList);
					break;
			}
			tvEntryList.EndUpdate();
		}

		/// <summary>
		/// Function to Draw/Insert the VAREntries to the Tree.
		/// </summary>
		private void DrawTree(VAREntry[] stVAREntryList)
		{
			// Clears the tree and any tooltip, then lists the entries of the selected worksheet,
			// sorted by BRAVOLIN_VarEntryComparer.
			tvEntryList.Nodes.Clear();

			// remove tooltip
			if (ttVarInformation.GetToolTip(tvEntryList) != "")
			{
				ttVarInformation.SetToolTip(tvEntryList, "");
			}

			if (stVAREntryList.Length == 0)
			{
				return;
			}

			BRAVOLIN_VarEntryForSort[] localSortList = new BRAVOLIN_VarEntryForSort[stVAREntryList.Length];
			int localEntryNum = 0;

			// 現在、選択されているワークシートに属するVARだけを対象とする
			for(int i = 0; i < stVAREntryList.Length; i++)
			{
				// The combo position equals the sheet index, because both follow m_stWorkSheetList
				// order; with no selection (-1) nothing matches.
				if (stVAREntryList[i].m_usWorkSheet == cbWorksheet.SelectedIndex)
				{
					localSortList[localEntryNum].m_strVarName = stVAREntryList[i].m_strVarName;
					localSortList[localEntryNum].m_iIndex = i;
					localSortList[localEntryNum].m_usDataType = stVAREntryList[i].m_usDataType;
					localEntryNum++;
				}
			}
			if (localEntryNum == 0)
				return;

			BRAVOLIN_VarEntryForSort[] tempList = new BRAVOLIN_VarEntryForSort[localEntryNum];

			
			// Only the matching entries are copied into an array of exact length before sorting.
			Array.Copy(localSortList, tempList, localEntryNum);

			// ソート
			BRAVOLIN_VarEntryComparer varSort = new BRAVOLIN_VarEntryComparer();
			Array.Sort(tempList, varSort);

			for(int i=0;i<localEntryNum;i++)
			{
				TreeNode node = tvEntryList.Nodes.Add(tempList[i].m_strVarName);
				// The tag is the entry's index in the list passed in, which the handlers use to
				// reach m_MyVAREntryList, so the tree must be redrawn after any change that shifts
				// indices.
				node.Tag = (tempList[i].m_iIndex);

				// Variables of array or structure type get child nodes showing their elements or
				// members.
				if( this.m_VARFile.m_stDataTypeList[stVAREntryList[tempList[i].m_iIndex].m_usDataType].m_usArraySize > 0 )
				{
					AddArrayItemsToNode(
						node,
						this.m_VARFile.m_stDataTypeList[stVAREntryList[tempList[i].m_iIndex].m_usDataType]
						);
				}
				else if( this.m_VARFile.m_stDataTypeList[stVAREntryList[tempList[i].m_iIndex].m_usDataType].m_sSubItemsInfo > 0 )
				{
					AddSubItemsToNode(
						node,
						this.m_VARFile.m_stDataTypeList[stVAREntryList[tempList[i].m_iIndex].m_usDataType].m_stSubItems
						);
				}
			}
		}

		/// <summary>
		/// Function to Draw/Insert the Worksheets to the Tree.
		/// </summary>
		private void DrawTree(VarWorksheet[] st_WorksheetList)
		{
			// Worksheets are listed in list order, and each tag is the sheet's index.
			tvEntryList.Nodes.Clear();

			// remove tooltip
			if (ttVarInformation.GetToolTip(tvEntryList) != "")
			{
				ttVarInformation.SetToolTip(tvEntryList, "");
			}

			if (st_WorksheetList.Length == 0)
			{
				return ;
			}

			// 2006.8.12 SPR #158162 ソートを削除
			TreeNode node;

			for(int i = 0; i < st_WorksheetList.Length; i++)
			{
				string localStr = "";

				if (st_WorksheetList[i].m_strConfigurationName != "")
				{
					localStr = st_WorksheetList[i].m_strConfigurationName + '.';
				}
				
				localStr += 
					st_WorksheetList[i].m_strResourceName + '.' +
					st_WorksheetList[i].m_strWorkSheetName;

				node = tvEntryList.Nodes.Add(localStr);
				node.Tag = (i);
			}
		}

		/// <summary>
		/// Function to Draw/Insert the DataTypes to the Tree.
		/// </summary>
		private void DrawTree(VARDataType[] st_DataTypeList, bool bArray)
		{
			tvEntryList.Nodes.Clear();

			// remove tooltip
			if (ttVarInformation.GetToolTip(tvEntryList) != "")
			{
				ttVarInformation.SetToolTip(tvEntryList, "");
			}

			// The first m_StandardDataTypesCount types are built in and never shown, so a list
			// holding only those leaves the tree empty.
			if (st_DataTypeList.Length <= m_VARFile.m_StandardDataTypesCount)
			{
				return;
			}

			TreeNode node;

			for (int i = m_VARFile.m_StandardDataTypesCount; i < st_DataTypeList.Length; i++)
			{
				// bArray true shows only types with m_usArraySize set, and false shows only the
				// others, the structures.
				if ((st_DataTypeList[i].m_usArraySize == 0) && (bArray))
				{
					continue;
				}

				if (st_DataTypeList[i].m_usArraySize != 0)
				{
					if (!bArray)
						continue;
				}

				node = tvEntryList.Nodes.Add(st_DataTypeList[i].m_strName);
				// The tag is the type index used by the edit and delete handlers.
				node.Tag = (i);
			}
		}

		/// <summary>
		/// Add the SubItemTypes to the specified parent tree node.
		/// This is a recursive function, if a typeitem has Subitems in it again.
		/// </summary>
		private void AddSubItemsToNode(TreeNode trParentNode, VARSubItem[] stSubItemList)
		{
			TreeNode trSubNode;

			foreach(VARSubItem itemRef in stSubItemList)
			{
				//
				// 名前を付けて新しいノードを作成する。
				trSubNode = new TreeNode(itemRef.m_strName);
				trParentNode.Nodes.Add(trSubNode);
				// Member nodes carry -1, so the handlers and tooltips do not treat them as
				// entries.
				trSubNode.Tag = (-1);

				// A member whose type is an array or a structure is expanded in turn, as deep as
				// the type nesting goes.
				if((m_VARFile.m_stDataTypeList[itemRef.m_usDataType]).m_usArraySize > 0)
				{
					AddArrayItemsToNode
						(trSubNode, m_VARFile.m_stDataTypeList[itemRef.m_usDataType]);
				}
				else if( (m_VARFile.m_stDataTypeList[itemRef.m_usDataType]).m_sSubItemsInfo > 0)
				{
					AddSubItemsToNode
						(trSubNode, m_VARFile.m_stDataTypeList[itemRef.m_usDataType].m_stSubItems);
				}
			}
		}

		private void AddArrayItemsToNode(TreeNode trParentNode, VARDataType stDataType)
		{
			TreeNode trSubNode;

			for(int i = 0;i < stDataType.m_usArraySize; i++)
			{
				// The label adds m_sSubItemsInfo to the position, so a 3-element array with
				// m_sSubItemsInfo 1 shows [1], [2] and [3].
				int localindex = i + stDataType.m_sSubItemsInfo;
				string strMsg = "[" + (localindex).ToString() + "]";

				trSubNode = new TreeNode(strMsg);
				trParentNode.Nodes.Add (trSubNode);
				trSubNode.Tag = -1;

				// Element nodes are expanded according to the element type, recursing for arrays
				// of arrays or of structures.
				if(m_VARFile.m_stDataTypeList[stDataType.m_usArrayType].m_usArraySize > 0)
				{
					AddArrayItemsToNode(trSubNode, m_VARFile.m_stDataTypeList[stDataType.m_usArrayType]);
				}
				else if(m_VARFile.m_stDataTypeList[stDataType.m_usArrayType].m_sSubItemsInfo > 0)
				{
					AddSubItemsToNode(trSubNode, m_VARFile.m_stDataTypeList[stDataType.m_usArrayType].m_stSubItems);
				}
			}
		}

		#endregion

		#region EditFunctions

		/// <summary>
		/// Function to Edit the Variable selected, when a doublecklick (or edit button is clicked),
		/// First display the information to the user, with Variable Edit Box,
		/// Then if the use hits ok, refersh the list.
		/// </summary>
		/// <param name="trSelectedNode"> The Tree node Tag must point to the VAREntry </param>
		private void EditVariable(TreeNode trSelectedNode)
		{
			// Child nodes carry -1 and are not editable here.
			if ((int)(trSelectedNode.Tag) < 0 || (int)(trSelectedNode.Tag) > m_MyVAREntryList.Length)
			{
				return;
			}

			int iIndex = (int)(trSelectedNode.Tag);
			string strVARName = m_MyVAREntryList[iIndex].m_strVarName;

			BRAVOLIN_VarEdit p_varEdit = new BRAVOLIN_VarEdit(this);
			// The editor gets a copy of the struct, so Cancel leaves the list as it was.
			p_varEdit.m_stVAREntry = m_MyVAREntryList[iIndex];

			p_varEdit.m_strDataTypes = new string[m_VARFile.m_DataTypeCount];

			for(int i=0;i<m_VARFile.m_DataTypeCount;i++)
			{
				p_varEdit.m_strDataTypes[i] = m_VARFile.m_stDataTypeList[i].m_strName;
			}
			
			p_varEdit.Initialize(m_EXTFile, m_usModel, m_bEnableEdit);

			DialogResult rsltDlg = p_varEdit.ShowDialog(this);

			if (rsltDlg == DialogResult.OK)
			{
				// On OK the edited copy replaces the entry, moves its hash key and redraws.
				ModifyVAREntry(iIndex, p_varEdit.m_stVAREntry);
			}
		}

		/// <summary>
		/// Function to Modify the WorkSheet
		/// </summary>
		private void EditWorksheet(TreeNode trSelectedNode)
		{
			if((int)(trSelectedNode.Tag) < 0 || 
				(int)(trSelectedNode.Tag) > m_VARFile.m_WorkSheetCount)
			{
				return ;
			}

			int localIndex = (int)(trSelectedNode.Tag);

			BRAVOLIN_WorkSheet fxWorkSheet = new BRAVOLIN_WorkSheet(m_bEnableEdit, m_VARFile.m_stWorkSheetList);
			fxWorkSheet.m_stWorkSheet = m_VARFile.m_stWorkSheetList[localIndex];
			// The editor gets the whole worksheet list and the index being edited.
			fxWorkSheet.m_iIndexInList = localIndex;

			DialogResult rsltDlg = fxWorkSheet.ShowDialog(this);

			if (rsltDlg == DialogResult.OK)
			{
				// Only this sheet's record is replaced; its index, and with it every variable's
				// sheet reference and hash key, stays the same.
				m_VARFile.m_stWorkSheetList[localIndex] = fxWorkSheet.m_stWorkSheet;
				
				// 変数名などに影響
				SetFileChanged(true);

				// Workシートの表示を更新
				DrawTree(WORKSHEET_LIST);
			}
		}

		/// <summary>
		/// Function to display the DataType to the user for Editing.
		/// Can be called either from doubleclick or from Edit button clicked.
		/// </summary>
		private void EditDataType(TreeNode trSelectedNode)
		{
			// Built-in types are not opened.
			if((int)(trSelectedNode.Tag) < m_VARFile.m_StandardDataTypesCount || 
				(int)(trSelectedNode.Tag) > m_VARFile.m_DataTypeCount)
			{
				return;
			}

			int index = (int)(trSelectedNode.Tag);
			bool bSupportEdit;
			// Editing is allowed only for a type nothing uses, and only when the form itself is
			// editable.
			bSupportEdit = !DataTypeUsed((ushort)index);

			if (!m_bEnableEdit)
				bSupportEdit = m_bEnableEdit;

			BRAVOLIN_DataType fxDataType = new BRAVOLIN_DataType(BRAVOLIN_VARFile.DATA_TYPE_EDITOR_MODE.MODIFY);
			fxDataType.Initialize(m_VARFile, m_MyVAREntryList, bSupportEdit);

			fxDataType.m_DataTypeIndex = index;

			DialogResult rsltDlg = fxDataType.ShowDialog(this);
			if (rsltDlg == DialogResult.OK)
				SetFileChanged();

			// When the editor reports a change, variables of that type are stored again unchanged,
			// which marks the file and redraws; if OK was pressed, the flag is already -1 and
			// stays so.
			if (fxDataType.m_DataTypeModified)
			{
				for( int i=0; i<m_VAREntryCount; i++ )
				{
					if( m_MyVAREntryList[i].m_usDataType == fxDataType.m_DataTypeIndex )
					{
						// force modify
						ModifyVAREntry(i, m_MyVAREntryList[i]);
					}
				}
				// impossible to change the structure and variable list 
				DrawTree(STRUCTURE_LIST);
			}
		}
		
		/// <summary>
		/// Function to dispaly the Array to the user for editing.
		/// </summary>
		private void EditArray(TreeNode trSelectedNode)
		{
			if((int)(trSelectedNode.Tag) < m_VARFile.m_StandardDataTypesCount || 
				(int)(trSelectedNode.Tag) > m_VARFile.m_DataTypeCount)
				return ;

			int index = (int)(trSelectedNode.Tag);
			bool bSupportEdit;
			bSupportEdit = !DataTypeUsed((ushort)index);

			if (!m_bEnableEdit)
				bSupportEdit = m_bEnableEdit;

			BRAVOLIN_Array fxArray = new BRAVOLIN_Array(BRAVOLIN_VARFile.DATA_TYPE_EDITOR_MODE.MODIFY);
			fxArray.Initialize(m_VARFile, m_MyVAREntryList, bSupportEdit);
			fxArray.m_DataTypeIndex = index;

			DialogResult rsltDlg = fxArray.ShowDialog(this);
			if (rsltDlg == DialogResult.OK)
				SetFileChanged();

			// Same as EditDataType, using the array editor and redrawing the array list.
			if (fxArray.m_DataTypeModified)
			{
				for( int i=0; i<m_VAREntryCount; i++ )
				{
					if( m_MyVAREntryList[i].m_usDataType == fxArray.m_DataTypeIndex )
					{
						// force modify
						ModifyVAREntry(i, m_MyVAREntryList[i]);
					}
				}
				// impossible to change the structure and variable list 
				DrawTree(ARRAY_LIST);
			}
		}

		#endregion

		#region Remaining Functions
		//
		//  remaining functions
		//

		/// <summary>
		/// DosesVarNameExists function to search for the VarName 
		///	in the exisiting VarEntryList.
		/// </summary>
		public bool DoesVarNameExist(VAREntry stVAREntryIn)
		{
			// Public so other code can test a worksheet and name pair against the working list; it
			// looks only at the hash, so the table must be current.
			string strKey = CreateHashKey(stVAREntryIn);
			return m_VarNameTable.ContainsKey(strKey);
		}

		private void LoadWorkSheetList()
		{
			// Clears and refills the worksheet box in list order, then selects the first sheet,
			// which fires its change handler and redraws.
			cbWorksheet.Items.Clear();
			if(m_VARFile.m_WorkSheetCount > 0)
			{
				foreach(VarWorksheet ws in m_VARFile.m_stWorkSheetList)
				{
					string localWS;
					if (ws.m_strConfigurationName != "")
					{
						localWS = 
							ws.m_strConfigurationName + '.' +
							ws.m_strResourceName + '.' +
							ws.m_strWorkSheetName;
					}
					else
					{
						localWS = ws.m_strResourceName + '.' + ws.m_strWorkSheetName;
					}

					// For displaying ...
					cbWorksheet.Items.Add(localWS);
				}
				cbWorksheet.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// set to the m_iFileChanged to -1.
		/// </summary>
		private void SetFileChanged()
		{
			SetFileChanged(false);
		}

		/// <summary>
		/// set to the m_iFileChanged to -1 or -2.
		/// </summary>
		private void SetFileChanged(bool bOnlyRename)
		{
			// -2 is set only for a rename-only change with rename support while no structural
			// change is recorded, and -1 is never lowered to -2. From 0 a rename gives -2, a later
			// structural change gives -1, and another rename keeps -1.
			if( (bOnlyRename == true) && (m_bSupportRenameVariable == true) && (m_iFileChanged != -1))
			{
				// すでに、データが修正されているフラグが立っていなかったとき
				// のキー名のみの修正であり、変数名のみ変更が可能ならば、フラグを-2にしておく
				// (修正が無い場合に-2にして、ファイルを修正しようとしてしまわないために・・・)
				m_iFileChanged = -2;
				return;
			}

			// file是modifiedされている
			m_iFileChanged = -1;
		}

		/// <summary>
		/// set to the m_iFileChanged to 0, which indicate that the File has not changed.
		/// </summary>
		private void ResetFileChanged()
		{
			m_iFileChanged = 0;
		}

		/// <summary>
		/// To check whether the File has changed or not.
		/// </summary>
		public bool IsFileChanged()
		{
			// Both -1 and -2 count as changed.
			if (m_iFileChanged != 0)
				return true;

			return false;
		}

		/// <summary>
		/// to get the m_iFileChanged value
		/// </summary>
		public int GetFileChanged()
		{
			// Lets the caller tell a rename-only change (-2) from a structural one (-1) or none
			// (0).
			return m_iFileChanged;
		}

		#endregion

		#region Helper Functions

		private void IncrementProgressValue(ref BRAVOLIN_ImportDlg impDlg)
		{
			// ProgressBarの表示を一つ進める
			impDlg.NowValue++;
			// DoEvents processes pending window messages, so the import dialog repaints and can
			// react to its buttons while the import loop runs.
			Application.DoEvents();
		}

		#endregion
	}

}
