/*
 * Runs a modal options dialog with three tabs: a language list, a TCP connection table of up to 16
 * rows and a UDP connection table of up to 32 rows. The TcpInfo and UdpInfo setters copy the
 * caller's connection arrays into arrays owned by the form, and the load handler reads those
 * values together with LanguageSetting. On load, each grid is built over a DataTable and filled
 * from those arrays. Each row count follows its spinner, and every cell write passes a
 * ColumnChanging handler that normalises the value or puts the old one back. Row values reach the
 * arrays only when rows are removed, so OK shrinks both grids to zero rows to write every row back
 * before closing.
 */
using System;
using System.Text;
using System.Reflection;
using System.Collections;
using System.Resources;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.Drivers.TELRINIA {
	/// <summary>
	/// FrmOption 
	/// </summary>
	public class FrmOption_E : System.Windows.Forms.Form {
		/// <summary>
		/// Resource string definition
		/// </summary>
		public enum en_StrLang { Japanese, English, Taiwan, Chinese, Korean, Max };
		/// <summary>
		/// The default value of the resource string definition
		/// </summary>
		public const en_StrLang EN_STRLANG_DEFAULT = en_StrLang.Japanese;
		/// <summary>
		/// Language label
		/// </summary>
		private System.Windows.Forms.Label		lbStrLang;
		/// <summary>
		/// Language list
		/// </summary>
		private System.Windows.Forms.ComboBox	cbStrLang;
		/// <summary>
		/// Language note
		/// </summary>
		private System.Windows.Forms.Label		lbStrLangNote;	
		/// <summary>
		/// Enter button
		/// </summary>
		private System.Windows.Forms.Button		btEnter;
		/// <summary>
		/// Cancel button
		/// </summary>
		private System.Windows.Forms.Button		btCancel;
		
		/// <summary>
		/// Connection mediation equipment TCPIP connection information
		/// </summary>
		private TELRINIA_TcpInfo			m_stTcpInfo;
		/// <summary>
		/// Connection mediation equipment UDP connection information
		/// </summary>
		private TELRINIA_UdpInfo			m_stUdpInfo;
		/// <summary>
		/// The port number of the display
		/// </summary>
		private ushort					usDispPort;
		/// <summary>
		/// Variable for the check when the numeric spinning button is ended.
		/// </summary>
		private Hashtable				tblPrevValue;

		/// <summary>
		/// A required designer variable.
		/// </summary>
		private System.ComponentModel.Container		components		= null;
		/// <summary>
		/// The designer adds the tab pages to tabCtrlOption in the order language, TCP, UDP. That
		/// order gives the indices 0, 1 and 2 that the tab-change and Leave handlers test.
		/// </summary>
		private System.Windows.Forms.TabControl		tabCtrlOption;
		private System.Windows.Forms.TabPage		tabTCP;
		private System.Windows.Forms.DataGrid		dataGridTCP;
		private System.Windows.Forms.CheckBox		ckDefineDeviceTCP;
		/// <summary>
		/// Spinner for the TCP row count. The designer limits it to 1–16, which matches the
		/// 16-entry TCP array made in the constructor.
		/// </summary>
		private System.Windows.Forms.NumericUpDown	numConnectTCP;
		private System.Windows.Forms.Label			lbConnectTCP;
		private System.Windows.Forms.TabPage		tabUDP;
		private System.Windows.Forms.CheckBox		ckDefineDeviceUDP;
		/// <summary>
		/// Spinner for the UDP row count, limited to 1–32 to match the 32-entry UDP array. Unlike
		/// the TCP spinner, its enabled state follows its check box.
		/// </summary>
		private System.Windows.Forms.NumericUpDown	numConnectUDP;
		private System.Windows.Forms.Label			lbConnectUDP;
		private System.Windows.Forms.TabPage		tabStrLang;
		/// <summary>
		/// The resource string selection
		/// </summary>
		private short				    m_iStrLanguage;
		/// <summary>
		/// Editing area
		/// </summary>
		private PortLANControl		    m_ParentControl;
		/// <summary>
		/// Stays true until the TCP tab has been shown once. The first visit rebuilds the TCP grid,
		/// and the flag is set back if that throws, so the next visit tries again.
		/// </summary>
		private bool					bTcpFirstTimeTabChanged			= true;
		/// <summary>
		/// Same first-visit flag for the UDP tab.
		/// </summary>
		private bool					bUdpFirstTimeTabChanged			= true;
		private System.Windows.Forms.DataGrid		dataGridUDP;

		/// <summary>
		/// Column indices of the TCP grid. They must match the order of the DataColumns and column
		/// styles built in InitDisabledDataGridTCP, and enColumnCount sizes both of those arrays.
		/// </summary>
		private enum enColumnKindTcp {
			enColumnDispPort		= 0, 
			enColumnIpAddress		= 1, 
			enColumnPortNo			= 2, 
			enColumnCount			= 3
		}

		/// <summary>
		/// Column indices of the UDP grid, in the order built by InitDisabledDataGridUDP.
		/// enColumnCount sizes its arrays.
		/// </summary>
		private enum enColumnKindUdp {
			enColumnIpAddress		= 0,
			enColumnPortNo			= 1,
			enColumnCount			= 2
		}

		/// <summary>
		/// Backing value of ComboBoxVisible. While it is true, btEnter_Click returns without
		/// closing the form.
		/// </summary>
		private bool							bComboBoxVisible;
		/// <summary>
		/// Index of the tab that was selected before the latest accepted change. The tab handler
		/// uses it to know which spinner to check when that tab is left.
		/// </summary>
		private int								iTabIndex;
		/// <summary>
		/// Column titles read from the String resources on load. They serve as the DataTable column
		/// names and as the keys the ColumnChanging handlers use to tell columns apart.
		/// </summary>
		private string							colDispPort;
		private string							colIPAddress;
		private string							colPortNo;
		/// <summary>
		/// Resource text written into a cell to mark an IP address or port as not used. The check
		/// methods accept it verbatim where allowed, and the row-removal code turns it into false
		/// flags.
		/// </summary>
		public string							keyUnused;

		/// <summary>
		/// Constructor
		/// </summary>
		public FrmOption_E() {
			//
			// The required Windows Form designer support.
			//
			InitializeComponent();

			//
			// Add to the constructor process below
			//
			m_stTcpInfo.stConInfo					= new TELRINIA_ConnectInfoTcp[16];
			// Until a caller assigns TcpInfo, the count is 0 and the limit flag is false. A count
			// of 0 lies below the spinner minimum of 1, which SetTcpData runs into on load.
			m_stTcpInfo.usConCount					= 0;
			m_stTcpInfo.bLimitConnection			= false;
			m_stUdpInfo.stConInfo					= new TELRINIA_ConnectInfoUdp[32];
			m_stUdpInfo.usConCount					= 0;
			m_stUdpInfo.bLimitConnection			= false;
			ComboBoxVisible							= false;
			
			// Seeds each spinner's last accepted value (the designer value 1) under its control
			// name. CheckSpinValue casts the stored entry to decimal, so an entry must exist for
			// each spinner.
			tblPrevValue							= new Hashtable();
			tblPrevValue[numConnectTCP.Name]		= numConnectTCP.Value;
			tblPrevValue[numConnectUDP.Name]		= numConnectUDP.Value;
		}

		/// <summary>
		/// Copy of TCP connection information  
		/// </summary>
		public void copyTcpSetting(ref TELRINIA_TcpInfo stDest, TELRINIA_TcpInfo stSrc) {
			// Only the count and the flag are assigned directly. The array reference already in
			// stDest is kept, so stDest.stConInfo must already hold 16 entries.
			stDest.usConCount = stSrc.usConCount;
			stDest.bLimitConnection  = stSrc.bLimitConnection;
			// Copies into the arrays made in the constructor instead of taking stSrc's array, so
			// grid edits do not reach the array the caller passed in. stSrc.stConInfo must hold at
			// least 16 entries.
			for(int i=0 ; i<16 ; i++) {
				stDest.stConInfo[i].usMyPortNo			= stSrc.stConInfo[i].usMyPortNo;
				stDest.stConInfo[i].bUseIpAddress			= stSrc.stConInfo[i].bUseIpAddress;
				stDest.stConInfo[i].strIpAddress			= stSrc.stConInfo[i].strIpAddress;
				stDest.stConInfo[i].bUsePort				= stSrc.stConInfo[i].bUsePort;
				stDest.stConInfo[i].usPortNo				= stSrc.stConInfo[i].usPortNo;
			}
		}

		/// <summary>
		/// Copy the UDP connection information
		/// </summary>
		public void copyUdpSetting(ref TELRINIA_UdpInfo stDest, TELRINIA_UdpInfo stSrc) {
			// Same pattern as copyTcpSetting: the two scalar fields are assigned, and the IP, port
			// flag and port of each of the 32 entries are copied into stDest's existing array.
			stDest.bLimitConnection = stSrc.bLimitConnection;
			stDest.usConCount = stSrc.usConCount;
			// stSrc.stConInfo must hold at least 32 entries.
			for(int i=0 ; i<32 ; i++) {
				stDest.stConInfo[i].strIpAddress			= stSrc.stConInfo[i].strIpAddress;
				stDest.stConInfo[i].bUsePort				= stSrc.stConInfo[i].bUsePort;
				stDest.stConInfo[i].usPortNo				= stSrc.stConInfo[i].usPortNo;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Nothing in this class assigns components, so it stays null and only base.Dispose
			// does work.
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmOption_E));
			this.lbStrLang = new System.Windows.Forms.Label();
			this.cbStrLang = new System.Windows.Forms.ComboBox();
			this.lbStrLangNote = new System.Windows.Forms.Label();
			this.btEnter = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.tabCtrlOption = new System.Windows.Forms.TabControl();
			this.tabStrLang = new System.Windows.Forms.TabPage();
			this.tabTCP = new System.Windows.Forms.TabPage();
			this.dataGridTCP = new System.Windows.Forms.DataGrid();
			this.ckDefineDeviceTCP = new System.Windows.Forms.CheckBox();
			this.numConnectTCP = new System.Windows.Forms.NumericUpDown();
			this.lbConnectTCP = new System.Windows.Forms.Label();
			this.tabUDP = new System.Windows.Forms.TabPage();
			this.dataGridUDP = new System.Windows.Forms.DataGrid();
			this.ckDefineDeviceUDP = new System.Windows.Forms.CheckBox();
			this.numConnectUDP = new System.Windows.Forms.NumericUpDown();
			this.lbConnectUDP = new System.Windows.Forms.Label();
			this.tabCtrlOption.SuspendLayout();
			this.tabStrLang.SuspendLayout();
			this.tabTCP.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridTCP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numConnectTCP)).BeginInit();
			this.tabUDP.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridUDP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numConnectUDP)).BeginInit();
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
			// tabCtrlOption
			// 
			this.tabCtrlOption.AccessibleDescription = resources.GetString("tabCtrlOption.AccessibleDescription");
			this.tabCtrlOption.AccessibleName = resources.GetString("tabCtrlOption.AccessibleName");
			this.tabCtrlOption.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabCtrlOption.Alignment")));
			this.tabCtrlOption.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabCtrlOption.Anchor")));
			this.tabCtrlOption.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabCtrlOption.Appearance")));
			this.tabCtrlOption.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabCtrlOption.BackgroundImage")));
			this.tabCtrlOption.Controls.Add(this.tabStrLang);
			this.tabCtrlOption.Controls.Add(this.tabTCP);
			this.tabCtrlOption.Controls.Add(this.tabUDP);
			this.tabCtrlOption.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabCtrlOption.Dock")));
			this.tabCtrlOption.Enabled = ((bool)(resources.GetObject("tabCtrlOption.Enabled")));
			this.tabCtrlOption.Font = ((System.Drawing.Font)(resources.GetObject("tabCtrlOption.Font")));
			this.tabCtrlOption.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabCtrlOption.ImeMode")));
			this.tabCtrlOption.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabCtrlOption.ItemSize")));
			this.tabCtrlOption.Location = ((System.Drawing.Point)(resources.GetObject("tabCtrlOption.Location")));
			this.tabCtrlOption.Name = "tabCtrlOption";
			this.tabCtrlOption.Padding = ((System.Drawing.Point)(resources.GetObject("tabCtrlOption.Padding")));
			this.tabCtrlOption.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabCtrlOption.RightToLeft")));
			this.tabCtrlOption.SelectedIndex = 0;
			this.tabCtrlOption.ShowToolTips = ((bool)(resources.GetObject("tabCtrlOption.ShowToolTips")));
			this.tabCtrlOption.Size = ((System.Drawing.Size)(resources.GetObject("tabCtrlOption.Size")));
			this.tabCtrlOption.TabIndex = ((int)(resources.GetObject("tabCtrlOption.TabIndex")));
			this.tabCtrlOption.Text = resources.GetString("tabCtrlOption.Text");
			this.tabCtrlOption.Visible = ((bool)(resources.GetObject("tabCtrlOption.Visible")));
			this.tabCtrlOption.SelectedIndexChanged += new System.EventHandler(this.tabCtrlOption_SelectedIndexChanged);
			// 
			// tabStrLang
			// 
			this.tabStrLang.AccessibleDescription = resources.GetString("tabStrLang.AccessibleDescription");
			this.tabStrLang.AccessibleName = resources.GetString("tabStrLang.AccessibleName");
			this.tabStrLang.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabStrLang.Anchor")));
			this.tabStrLang.AutoScroll = ((bool)(resources.GetObject("tabStrLang.AutoScroll")));
			this.tabStrLang.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabStrLang.AutoScrollMargin")));
			this.tabStrLang.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabStrLang.AutoScrollMinSize")));
			this.tabStrLang.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabStrLang.BackgroundImage")));
			this.tabStrLang.Controls.Add(this.lbStrLang);
			this.tabStrLang.Controls.Add(this.lbStrLangNote);
			this.tabStrLang.Controls.Add(this.cbStrLang);
			this.tabStrLang.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabStrLang.Dock")));
			this.tabStrLang.Enabled = ((bool)(resources.GetObject("tabStrLang.Enabled")));
			this.tabStrLang.Font = ((System.Drawing.Font)(resources.GetObject("tabStrLang.Font")));
			this.tabStrLang.ImageIndex = ((int)(resources.GetObject("tabStrLang.ImageIndex")));
			this.tabStrLang.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabStrLang.ImeMode")));
			this.tabStrLang.Location = ((System.Drawing.Point)(resources.GetObject("tabStrLang.Location")));
			this.tabStrLang.Name = "tabStrLang";
			this.tabStrLang.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabStrLang.RightToLeft")));
			this.tabStrLang.Size = ((System.Drawing.Size)(resources.GetObject("tabStrLang.Size")));
			this.tabStrLang.TabIndex = ((int)(resources.GetObject("tabStrLang.TabIndex")));
			this.tabStrLang.Text = resources.GetString("tabStrLang.Text");
			this.tabStrLang.ToolTipText = resources.GetString("tabStrLang.ToolTipText");
			this.tabStrLang.Visible = ((bool)(resources.GetObject("tabStrLang.Visible")));
			// 
			// tabTCP
			// 
			this.tabTCP.AccessibleDescription = resources.GetString("tabTCP.AccessibleDescription");
			this.tabTCP.AccessibleName = resources.GetString("tabTCP.AccessibleName");
			this.tabTCP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabTCP.Anchor")));
			this.tabTCP.AutoScroll = ((bool)(resources.GetObject("tabTCP.AutoScroll")));
			this.tabTCP.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabTCP.AutoScrollMargin")));
			this.tabTCP.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabTCP.AutoScrollMinSize")));
			this.tabTCP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabTCP.BackgroundImage")));
			this.tabTCP.Controls.Add(this.dataGridTCP);
			this.tabTCP.Controls.Add(this.ckDefineDeviceTCP);
			this.tabTCP.Controls.Add(this.numConnectTCP);
			this.tabTCP.Controls.Add(this.lbConnectTCP);
			this.tabTCP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabTCP.Dock")));
			this.tabTCP.Enabled = ((bool)(resources.GetObject("tabTCP.Enabled")));
			this.tabTCP.Font = ((System.Drawing.Font)(resources.GetObject("tabTCP.Font")));
			this.tabTCP.ImageIndex = ((int)(resources.GetObject("tabTCP.ImageIndex")));
			this.tabTCP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabTCP.ImeMode")));
			this.tabTCP.Location = ((System.Drawing.Point)(resources.GetObject("tabTCP.Location")));
			this.tabTCP.Name = "tabTCP";
			this.tabTCP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabTCP.RightToLeft")));
			this.tabTCP.Size = ((System.Drawing.Size)(resources.GetObject("tabTCP.Size")));
			this.tabTCP.TabIndex = ((int)(resources.GetObject("tabTCP.TabIndex")));
			this.tabTCP.Text = resources.GetString("tabTCP.Text");
			this.tabTCP.ToolTipText = resources.GetString("tabTCP.ToolTipText");
			this.tabTCP.Visible = ((bool)(resources.GetObject("tabTCP.Visible")));
			// 
			// dataGridTCP
			// 
			this.dataGridTCP.AccessibleDescription = resources.GetString("dataGridTCP.AccessibleDescription");
			this.dataGridTCP.AccessibleName = resources.GetString("dataGridTCP.AccessibleName");
			this.dataGridTCP.AllowSorting = false;
			this.dataGridTCP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dataGridTCP.Anchor")));
			this.dataGridTCP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dataGridTCP.BackgroundImage")));
			this.dataGridTCP.CaptionFont = ((System.Drawing.Font)(resources.GetObject("dataGridTCP.CaptionFont")));
			this.dataGridTCP.CaptionText = resources.GetString("dataGridTCP.CaptionText");
			this.dataGridTCP.CaptionVisible = false;
			this.dataGridTCP.DataMember = "";
			this.dataGridTCP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dataGridTCP.Dock")));
			this.dataGridTCP.Enabled = ((bool)(resources.GetObject("dataGridTCP.Enabled")));
			this.dataGridTCP.Font = ((System.Drawing.Font)(resources.GetObject("dataGridTCP.Font")));
			this.dataGridTCP.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTCP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dataGridTCP.ImeMode")));
			this.dataGridTCP.Location = ((System.Drawing.Point)(resources.GetObject("dataGridTCP.Location")));
			this.dataGridTCP.Name = "dataGridTCP";
			this.dataGridTCP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dataGridTCP.RightToLeft")));
			this.dataGridTCP.Size = ((System.Drawing.Size)(resources.GetObject("dataGridTCP.Size")));
			this.dataGridTCP.TabIndex = ((int)(resources.GetObject("dataGridTCP.TabIndex")));
			this.dataGridTCP.Visible = ((bool)(resources.GetObject("dataGridTCP.Visible")));
			// 
			// ckDefineDeviceTCP
			// 
			this.ckDefineDeviceTCP.AccessibleDescription = resources.GetString("ckDefineDeviceTCP.AccessibleDescription");
			this.ckDefineDeviceTCP.AccessibleName = resources.GetString("ckDefineDeviceTCP.AccessibleName");
			this.ckDefineDeviceTCP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckDefineDeviceTCP.Anchor")));
			this.ckDefineDeviceTCP.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckDefineDeviceTCP.Appearance")));
			this.ckDefineDeviceTCP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckDefineDeviceTCP.BackgroundImage")));
			this.ckDefineDeviceTCP.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckDefineDeviceTCP.CheckAlign")));
			this.ckDefineDeviceTCP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckDefineDeviceTCP.Dock")));
			this.ckDefineDeviceTCP.Enabled = ((bool)(resources.GetObject("ckDefineDeviceTCP.Enabled")));
			this.ckDefineDeviceTCP.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckDefineDeviceTCP.FlatStyle")));
			this.ckDefineDeviceTCP.Font = ((System.Drawing.Font)(resources.GetObject("ckDefineDeviceTCP.Font")));
			this.ckDefineDeviceTCP.Image = ((System.Drawing.Image)(resources.GetObject("ckDefineDeviceTCP.Image")));
			this.ckDefineDeviceTCP.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckDefineDeviceTCP.ImageAlign")));
			this.ckDefineDeviceTCP.ImageIndex = ((int)(resources.GetObject("ckDefineDeviceTCP.ImageIndex")));
			this.ckDefineDeviceTCP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckDefineDeviceTCP.ImeMode")));
			this.ckDefineDeviceTCP.Location = ((System.Drawing.Point)(resources.GetObject("ckDefineDeviceTCP.Location")));
			this.ckDefineDeviceTCP.Name = "ckDefineDeviceTCP";
			this.ckDefineDeviceTCP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckDefineDeviceTCP.RightToLeft")));
			this.ckDefineDeviceTCP.Size = ((System.Drawing.Size)(resources.GetObject("ckDefineDeviceTCP.Size")));
			this.ckDefineDeviceTCP.TabIndex = ((int)(resources.GetObject("ckDefineDeviceTCP.TabIndex")));
			this.ckDefineDeviceTCP.Text = resources.GetString("ckDefineDeviceTCP.Text");
			this.ckDefineDeviceTCP.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckDefineDeviceTCP.TextAlign")));
			this.ckDefineDeviceTCP.Visible = ((bool)(resources.GetObject("ckDefineDeviceTCP.Visible")));
			this.ckDefineDeviceTCP.CheckedChanged += new System.EventHandler(this.ckDefineDeviceTCP_CheckedChanged);
			// 
			// numConnectTCP
			// 
			this.numConnectTCP.AccessibleDescription = resources.GetString("numConnectTCP.AccessibleDescription");
			this.numConnectTCP.AccessibleName = resources.GetString("numConnectTCP.AccessibleName");
			this.numConnectTCP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numConnectTCP.Anchor")));
			this.numConnectTCP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numConnectTCP.Dock")));
			this.numConnectTCP.Enabled = ((bool)(resources.GetObject("numConnectTCP.Enabled")));
			this.numConnectTCP.Font = ((System.Drawing.Font)(resources.GetObject("numConnectTCP.Font")));
			this.numConnectTCP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numConnectTCP.ImeMode")));
			this.numConnectTCP.Location = ((System.Drawing.Point)(resources.GetObject("numConnectTCP.Location")));
			this.numConnectTCP.Maximum = new System.Decimal(new int[] {16, 0, 0, 0});
			this.numConnectTCP.Minimum = new System.Decimal(new int[] {1, 0, 0, 0});
			this.numConnectTCP.Name = "numConnectTCP";
			this.numConnectTCP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numConnectTCP.RightToLeft")));
			this.numConnectTCP.Size = ((System.Drawing.Size)(resources.GetObject("numConnectTCP.Size")));
			this.numConnectTCP.TabIndex = ((int)(resources.GetObject("numConnectTCP.TabIndex")));
			this.numConnectTCP.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numConnectTCP.TextAlign")));
			this.numConnectTCP.ThousandsSeparator = ((bool)(resources.GetObject("numConnectTCP.ThousandsSeparator")));
			this.numConnectTCP.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numConnectTCP.UpDownAlign")));
			this.numConnectTCP.Value = new System.Decimal(new int[] {1, 0, 0, 0});
			this.numConnectTCP.Visible = ((bool)(resources.GetObject("numConnectTCP.Visible")));
			this.numConnectTCP.ValueChanged += new System.EventHandler(this.numConnectTCP_ValueChanged);
			this.numConnectTCP.Leave += new System.EventHandler(this.numConnectTCP_Leave);
			// 
			// lbConnectTCP
			// 
			this.lbConnectTCP.AccessibleDescription = resources.GetString("lbConnectTCP.AccessibleDescription");
			this.lbConnectTCP.AccessibleName = resources.GetString("lbConnectTCP.AccessibleName");
			this.lbConnectTCP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbConnectTCP.Anchor")));
			this.lbConnectTCP.AutoSize = ((bool)(resources.GetObject("lbConnectTCP.AutoSize")));
			this.lbConnectTCP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbConnectTCP.Dock")));
			this.lbConnectTCP.Enabled = ((bool)(resources.GetObject("lbConnectTCP.Enabled")));
			this.lbConnectTCP.Font = ((System.Drawing.Font)(resources.GetObject("lbConnectTCP.Font")));
			this.lbConnectTCP.Image = ((System.Drawing.Image)(resources.GetObject("lbConnectTCP.Image")));
			this.lbConnectTCP.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbConnectTCP.ImageAlign")));
			this.lbConnectTCP.ImageIndex = ((int)(resources.GetObject("lbConnectTCP.ImageIndex")));
			this.lbConnectTCP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbConnectTCP.ImeMode")));
			this.lbConnectTCP.Location = ((System.Drawing.Point)(resources.GetObject("lbConnectTCP.Location")));
			this.lbConnectTCP.Name = "lbConnectTCP";
			this.lbConnectTCP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbConnectTCP.RightToLeft")));
			this.lbConnectTCP.Size = ((System.Drawing.Size)(resources.GetObject("lbConnectTCP.Size")));
			this.lbConnectTCP.TabIndex = ((int)(resources.GetObject("lbConnectTCP.TabIndex")));
			this.lbConnectTCP.Text = resources.GetString("lbConnectTCP.Text");
			this.lbConnectTCP.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbConnectTCP.TextAlign")));
			this.lbConnectTCP.Visible = ((bool)(resources.GetObject("lbConnectTCP.Visible")));
			// 
			// tabUDP
			// 
			this.tabUDP.AccessibleDescription = resources.GetString("tabUDP.AccessibleDescription");
			this.tabUDP.AccessibleName = resources.GetString("tabUDP.AccessibleName");
			this.tabUDP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabUDP.Anchor")));
			this.tabUDP.AutoScroll = ((bool)(resources.GetObject("tabUDP.AutoScroll")));
			this.tabUDP.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabUDP.AutoScrollMargin")));
			this.tabUDP.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabUDP.AutoScrollMinSize")));
			this.tabUDP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabUDP.BackgroundImage")));
			this.tabUDP.Controls.Add(this.dataGridUDP);
			this.tabUDP.Controls.Add(this.ckDefineDeviceUDP);
			this.tabUDP.Controls.Add(this.numConnectUDP);
			this.tabUDP.Controls.Add(this.lbConnectUDP);
			this.tabUDP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabUDP.Dock")));
			this.tabUDP.Enabled = ((bool)(resources.GetObject("tabUDP.Enabled")));
			this.tabUDP.Font = ((System.Drawing.Font)(resources.GetObject("tabUDP.Font")));
			this.tabUDP.ImageIndex = ((int)(resources.GetObject("tabUDP.ImageIndex")));
			this.tabUDP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabUDP.ImeMode")));
			this.tabUDP.Location = ((System.Drawing.Point)(resources.GetObject("tabUDP.Location")));
			this.tabUDP.Name = "tabUDP";
			this.tabUDP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabUDP.RightToLeft")));
			this.tabUDP.Size = ((System.Drawing.Size)(resources.GetObject("tabUDP.Size")));
			this.tabUDP.TabIndex = ((int)(resources.GetObject("tabUDP.TabIndex")));
			this.tabUDP.Text = resources.GetString("tabUDP.Text");
			this.tabUDP.ToolTipText = resources.GetString("tabUDP.ToolTipText");
			this.tabUDP.Visible = ((bool)(resources.GetObject("tabUDP.Visible")));
			// 
			// dataGridUDP
			// 
			this.dataGridUDP.AccessibleDescription = resources.GetString("dataGridUDP.AccessibleDescription");
			this.dataGridUDP.AccessibleName = resources.GetString("dataGridUDP.AccessibleName");
			this.dataGridUDP.AllowSorting = false;
			this.dataGridUDP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dataGridUDP.Anchor")));
			this.dataGridUDP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dataGridUDP.BackgroundImage")));
			this.dataGridUDP.CaptionFont = ((System.Drawing.Font)(resources.GetObject("dataGridUDP.CaptionFont")));
			this.dataGridUDP.CaptionText = resources.GetString("dataGridUDP.CaptionText");
			this.dataGridUDP.CaptionVisible = false;
			this.dataGridUDP.DataMember = "";
			this.dataGridUDP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dataGridUDP.Dock")));
			this.dataGridUDP.Enabled = ((bool)(resources.GetObject("dataGridUDP.Enabled")));
			this.dataGridUDP.Font = ((System.Drawing.Font)(resources.GetObject("dataGridUDP.Font")));
			this.dataGridUDP.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridUDP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dataGridUDP.ImeMode")));
			this.dataGridUDP.Location = ((System.Drawing.Point)(resources.GetObject("dataGridUDP.Location")));
			this.dataGridUDP.Name = "dataGridUDP";
			this.dataGridUDP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dataGridUDP.RightToLeft")));
			this.dataGridUDP.Size = ((System.Drawing.Size)(resources.GetObject("dataGridUDP.Size")));
			this.dataGridUDP.TabIndex = ((int)(resources.GetObject("dataGridUDP.TabIndex")));
			this.dataGridUDP.Visible = ((bool)(resources.GetObject("dataGridUDP.Visible")));
			// 
			// ckDefineDeviceUDP
			// 
			this.ckDefineDeviceUDP.AccessibleDescription = resources.GetString("ckDefineDeviceUDP.AccessibleDescription");
			this.ckDefineDeviceUDP.AccessibleName = resources.GetString("ckDefineDeviceUDP.AccessibleName");
			this.ckDefineDeviceUDP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckDefineDeviceUDP.Anchor")));
			this.ckDefineDeviceUDP.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckDefineDeviceUDP.Appearance")));
			this.ckDefineDeviceUDP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckDefineDeviceUDP.BackgroundImage")));
			this.ckDefineDeviceUDP.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckDefineDeviceUDP.CheckAlign")));
			this.ckDefineDeviceUDP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckDefineDeviceUDP.Dock")));
			this.ckDefineDeviceUDP.Enabled = ((bool)(resources.GetObject("ckDefineDeviceUDP.Enabled")));
			this.ckDefineDeviceUDP.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckDefineDeviceUDP.FlatStyle")));
			this.ckDefineDeviceUDP.Font = ((System.Drawing.Font)(resources.GetObject("ckDefineDeviceUDP.Font")));
			this.ckDefineDeviceUDP.Image = ((System.Drawing.Image)(resources.GetObject("ckDefineDeviceUDP.Image")));
			this.ckDefineDeviceUDP.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckDefineDeviceUDP.ImageAlign")));
			this.ckDefineDeviceUDP.ImageIndex = ((int)(resources.GetObject("ckDefineDeviceUDP.ImageIndex")));
			this.ckDefineDeviceUDP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckDefineDeviceUDP.ImeMode")));
			this.ckDefineDeviceUDP.Location = ((System.Drawing.Point)(resources.GetObject("ckDefineDeviceUDP.Location")));
			this.ckDefineDeviceUDP.Name = "ckDefineDeviceUDP";
			this.ckDefineDeviceUDP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckDefineDeviceUDP.RightToLeft")));
			this.ckDefineDeviceUDP.Size = ((System.Drawing.Size)(resources.GetObject("ckDefineDeviceUDP.Size")));
			this.ckDefineDeviceUDP.TabIndex = ((int)(resources.GetObject("ckDefineDeviceUDP.TabIndex")));
			this.ckDefineDeviceUDP.Text = resources.GetString("ckDefineDeviceUDP.Text");
			this.ckDefineDeviceUDP.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckDefineDeviceUDP.TextAlign")));
			this.ckDefineDeviceUDP.Visible = ((bool)(resources.GetObject("ckDefineDeviceUDP.Visible")));
			this.ckDefineDeviceUDP.CheckedChanged += new System.EventHandler(this.ckDefineDeviceUDP_CheckedChanged);
			// 
			// numConnectUDP
			// 
			this.numConnectUDP.AccessibleDescription = resources.GetString("numConnectUDP.AccessibleDescription");
			this.numConnectUDP.AccessibleName = resources.GetString("numConnectUDP.AccessibleName");
			this.numConnectUDP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numConnectUDP.Anchor")));
			this.numConnectUDP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numConnectUDP.Dock")));
			this.numConnectUDP.Enabled = ((bool)(resources.GetObject("numConnectUDP.Enabled")));
			this.numConnectUDP.Font = ((System.Drawing.Font)(resources.GetObject("numConnectUDP.Font")));
			this.numConnectUDP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numConnectUDP.ImeMode")));
			this.numConnectUDP.Location = ((System.Drawing.Point)(resources.GetObject("numConnectUDP.Location")));
			this.numConnectUDP.Maximum = new System.Decimal(new int[] {32, 0, 0, 0});
			this.numConnectUDP.Minimum = new System.Decimal(new int[] {1, 0, 0, 0});
			this.numConnectUDP.Name = "numConnectUDP";
			this.numConnectUDP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numConnectUDP.RightToLeft")));
			this.numConnectUDP.Size = ((System.Drawing.Size)(resources.GetObject("numConnectUDP.Size")));
			this.numConnectUDP.TabIndex = ((int)(resources.GetObject("numConnectUDP.TabIndex")));
			this.numConnectUDP.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numConnectUDP.TextAlign")));
			this.numConnectUDP.ThousandsSeparator = ((bool)(resources.GetObject("numConnectUDP.ThousandsSeparator")));
			this.numConnectUDP.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numConnectUDP.UpDownAlign")));
			this.numConnectUDP.Value = new System.Decimal(new int[] {1, 0, 0, 0});
			this.numConnectUDP.Visible = ((bool)(resources.GetObject("numConnectUDP.Visible")));
			this.numConnectUDP.ValueChanged += new System.EventHandler(this.numConnectUDP_ValueChanged);
			this.numConnectUDP.Leave += new System.EventHandler(this.numConnectUDP_Leave);
			// 
			// lbConnectUDP
			// 
			this.lbConnectUDP.AccessibleDescription = resources.GetString("lbConnectUDP.AccessibleDescription");
			this.lbConnectUDP.AccessibleName = resources.GetString("lbConnectUDP.AccessibleName");
			this.lbConnectUDP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbConnectUDP.Anchor")));
			this.lbConnectUDP.AutoSize = ((bool)(resources.GetObject("lbConnectUDP.AutoSize")));
			this.lbConnectUDP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbConnectUDP.Dock")));
			this.lbConnectUDP.Enabled = ((bool)(resources.GetObject("lbConnectUDP.Enabled")));
			this.lbConnectUDP.Font = ((System.Drawing.Font)(resources.GetObject("lbConnectUDP.Font")));
			this.lbConnectUDP.Image = ((System.Drawing.Image)(resources.GetObject("lbConnectUDP.Image")));
			this.lbConnectUDP.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbConnectUDP.ImageAlign")));
			this.lbConnectUDP.ImageIndex = ((int)(resources.GetObject("lbConnectUDP.ImageIndex")));
			this.lbConnectUDP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbConnectUDP.ImeMode")));
			this.lbConnectUDP.Location = ((System.Drawing.Point)(resources.GetObject("lbConnectUDP.Location")));
			this.lbConnectUDP.Name = "lbConnectUDP";
			this.lbConnectUDP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbConnectUDP.RightToLeft")));
			this.lbConnectUDP.Size = ((System.Drawing.Size)(resources.GetObject("lbConnectUDP.Size")));
			this.lbConnectUDP.TabIndex = ((int)(resources.GetObject("lbConnectUDP.TabIndex")));
			this.lbConnectUDP.Text = resources.GetString("lbConnectUDP.Text");
			this.lbConnectUDP.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbConnectUDP.TextAlign")));
			this.lbConnectUDP.Visible = ((bool)(resources.GetObject("lbConnectUDP.Visible")));
			// 
			// FrmOption_E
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
			this.Controls.Add(this.tabCtrlOption);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btEnter);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FrmOption_E";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.FrmOption_E_Load);
			this.tabCtrlOption.ResumeLayout(false);
			this.tabStrLang.ResumeLayout(false);
			this.tabTCP.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridTCP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numConnectTCP)).EndInit();
			this.tabUDP.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridUDP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numConnectUDP)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// A var that specifies the data for the language resource
		/// </summary>
		public short LanguageSetting {
			// Returns the index last stored, either by the setter or by btEnter_Click from the
			// combo box.
			get { return m_iStrLanguage; }
			set {
				// Values of en_StrLang.Max (5) or above are ignored and the previous index is
				// kept. FrmOption_E_Load uses the stored value as the combo box's SelectedIndex.
				if(value < (short)en_StrLang.Max) {
					m_iStrLanguage = value;
				}
			}
		}

		/// <summary>
		/// A var that specifies the information of the panel
		/// </summary>
		public PortLANControl ParentControl {
			// Every range-error path casts this with as to DriverControl and calls ShowRangeError
			// on the result, so it must be set to such a control before any value fails a check.
			get { return m_ParentControl; }
			set { m_ParentControl = value; }
		}

		/// <summary>
		/// Display port
		/// </summary>
		public ushort DisplayPort {
			// Start port for the search in GetDisplayPort, used when a row's stored display port
			// is below 1024 or already taken.
			get { return usDispPort; }
			set { usDispPort = value; }
		}

		/// <summary>
		/// TCP Connection
		/// </summary>
		public TELRINIA_TcpInfo TcpInfo {
			// The stConInfo returned here is the array made in the constructor.
			// TcpConnectValueChanged writes removed rows back into that same array through this
			// getter, so after OK the caller reads the edited rows from here.
			get { return m_stTcpInfo; }
			set { copyTcpSetting(ref this.m_stTcpInfo, value); }
		}

		/// <summary>
		/// UDP Connection 
		/// </summary>
		public TELRINIA_UdpInfo UdpInfo {
			get { return m_stUdpInfo; }
			// The setter copies entry by entry into the form's 32-entry array. The getter exposes
			// the array UdpConnectValueChanged writes back into.
			set { copyUdpSetting(ref this.m_stUdpInfo, value); }
		}
		
		/// <summary>
		/// ComboBox Visible 
		/// </summary>
		public bool ComboBoxVisible {
			get { return bComboBoxVisible; }
			set { bComboBoxVisible = value; }
		}

		#region Enter

		/// <summary> 
		/// [Public processing. Click event of CButton]
		/// 
		/// [Explanation]
		/// The click event handler of the CButton
		/// </summary>
		private void btEnter_Click(object sender, System.EventArgs e) {
			// Returns early while ComboBoxVisible is set. Because btEnter is the AcceptButton,
			// neither the button nor the Enter key closes the form then.
			if(ComboBoxVisible) {
				return;
			}

			// Both spinners are checked with messages enabled. The || short-circuits, so when the
			// TCP text fails, the UDP spinner is not checked and no second dialog appears.
			if(!this.CheckSpinValue(numConnectTCP, true) || !this.CheckSpinValue(numConnectUDP, true)) {
				return;
			}
			
			// Set the data
			m_iStrLanguage = (short)cbStrLang.SelectedIndex;
			// Put in real data.
			GetData();

			// The OK button was pushed
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		#endregion

		#region Cancel

		/// <summary>
		/// [Public processing. Click event of the cancel button]
		/// </summary>
		private void btCancel_Click(object sender, System.EventArgs e) {
			// The CANCEL button was pushed
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		#endregion

		#region The set
		/// <summary>
		/// At the time of the form's load event occurrence
		/// </summary>
		private void FrmOption_E_Load(object sender, System.EventArgs e) {
			// m_iStrLanguage must be a valid index into the five combo items here.
			cbStrLang.SelectedIndex = m_iStrLanguage;

			///<summary>InitializedTitleHeader labels in the DataGrid.</summary>
			InitDataGridTitleHeader();
			///<summary>Initialize information in the DataGridTCP</summary>
			InitDisabledDataGridTCP();
			///<summary>Initialize information in the DataGridUDP</summary>
			InitDisabledDataGridUDP();
			
			// The order of this method matters. The column titles must be read before the tables
			// are built, because they name the columns. SetData must run after the tables exist,
			// because the check-box handlers it calls cast each grid's DataSource to a DataTable.
			SetData();
			this.Refresh();
			// Raising TopMost and then clearing it brings the dialog to the front without leaving
			// it always on top.
			this.TopMost = true;
			this.TopMost = false;
		}
		#endregion

		#region The set everything
		/// <summary>
		/// The Get Data
		/// </summary>
		private void GetData() {
			///<summary>The Get TcpData Event Proc</summary>
			GetTcpData();
			///<summary>The Get UdpData Event Proc</summary>
			GetUdpData();
		}
		#endregion

		#region The set ("TCP of a connection")
		/// <summary>
		/// The connection information TCP's data set
		/// </summary>
		private void GetTcpData() {
			m_stTcpInfo.usConCount = (ushort)numConnectTCP.Value;
			m_stTcpInfo.bLimitConnection = ckDefineDeviceTCP.Checked;
			// Shrinking the grid to zero rows stores every row into stConInfo at its own index. If
			// the check box is clear, the grid is already empty and stConInfo keeps the values of
			// the last write-back.
			TcpDataGrid(false);
		}
		#endregion

		#region The set ("UDP of a connection")
		/// <summary>
		/// The connection information UDP's data set
		/// </summary>
		private void GetUdpData() {
			m_stUdpInfo.bLimitConnection = ckDefineDeviceUDP.Checked;
			m_stUdpInfo.usConCount = (ushort)numConnectUDP.Value;
			// Same write-back for UDP: every UDP row is stored into its stConInfo entry as the
			// grid is emptied.
			UdpDataGrid(false);
		}
		#endregion

		#region The acquisition

		#region Everything
		/// <summary>
		/// Each setting value to box
		/// </summary>
		private void SetData() {
			///<summary>Set values for every TCP setting in the setting boxes</summary>
			SetTcpData();
			///<summary>Set values for every UDP setting in the setting boxes</summary>
			SetUdpData();
		}
		#endregion

		#region Connection "TCP"
		/// <summary>
		/// Set the values for the setting boxes for the TCP settings.
		/// </summary>
		private void SetTcpData() {
			try {
				// A usConCount outside 1–16, including the 0 set by the constructor, makes the
				// Value setter throw. The empty catch then skips the remaining lines.
				numConnectTCP.Value						= m_stTcpInfo.usConCount;
				ckDefineDeviceTCP.Checked				= m_stTcpInfo.bLimitConnection;
				// Called directly because assigning Checked raises CheckedChanged only when the
				// value actually changes. The call keeps the grid's enabled state and rows in line
				// either way.
				ckDefineDeviceTCP_CheckedChanged(null, null);

				// Records the loaded count as the value CheckSpinValue falls back to.
				tblPrevValue[numConnectTCP.Name]	= numConnectTCP.Value;
			} catch {
			}
		}
		#endregion
		
		#region Connection "UDP"
		/// <summary>
		/// Set the values for the setting boxes for the UDP settings.
		/// </summary>
		private void SetUdpData() {
			try {
				// The check box is set before the count. If the box flips, its handler rebuilds
				// the grid with the old spinner value, then setting Value adds rows, and the
				// direct call below rebuilds once more from the final count. A count outside 1–32
				// throws after the box is set, and the catch skips the rest.
				ckDefineDeviceUDP.Checked			= m_stUdpInfo.bLimitConnection;
				numConnectUDP.Value					= m_stUdpInfo.usConCount;
				ckDefineDeviceUDP_CheckedChanged(null, null);
				
				tblPrevValue[numConnectUDP.Name]	= numConnectUDP.Value;
			} catch {
			}
		}
		#endregion

		#endregion

		/// <summary>
		/// tabControl SelectedIndexChanged
		/// </summary>
		private void tabCtrlOption_SelectedIndexChanged(object sender, System.EventArgs e) {
			// iTabIndex still holds the tab being left. Leaving the TCP (1) or UDP (2) tab with
			// spinner text that fails a check selects that tab again and stops here. The check
			// runs without a message, and the user stays on the tab.
			switch(iTabIndex) {
				case 1:
					if(!this.CheckSpinValue(numConnectTCP, false)) {
						this.tabCtrlOption.SelectedIndex = iTabIndex;
						return;
					}
					break;
				case 2:
					if(!this.CheckSpinValue(numConnectUDP, false)) {
						this.tabCtrlOption.SelectedIndex = iTabIndex;
						return;
					}
					break;
			}
			
			// iTabIndex is updated only when the change is accepted.
			iTabIndex = this.tabCtrlOption.SelectedIndex;
			switch(iTabIndex) {
				// Tab selected for TCP connection
				case 1:
					// On the first visit with the box checked, the rows made at load are dropped
					// without write-back and rebuilt from stConInfo. With the box clear, the call
					// only empties an already empty grid.
					if(bTcpFirstTimeTabChanged) {
						try {
							// The flag is cleared before the work so that it stays off when the
							// rebuild succeeds; the catch turns it back on.
							bTcpFirstTimeTabChanged = false;
							// set visible of TcpDatagrid
							TcpDataGrid(ckDefineDeviceTCP.Checked);
							// Set current data cell
							// (only on rows: on a grid without rows Mono's DataGrid throws inside the
							// setter, and its current cell moves no more)
							if(((DataTable)dataGridTCP.DataSource).Rows.Count > 0) {
								dataGridTCP.CurrentCell = new DataGridCell(0, 0);
							}
						} catch {
							bTcpFirstTimeTabChanged = true;
						}
					}
					break;
				// Tab selected for UDP connection
				case 2:
					// Same first-visit rebuild as the TCP case, for the UDP grid and its check
					// box.
					if(bUdpFirstTimeTabChanged) {
						try {
							bUdpFirstTimeTabChanged = false;
							// set visible of UdpDatagrid
							UdpDataGrid(ckDefineDeviceUDP.Checked);
							// Set current data cell
							// (only on rows: on a grid without rows Mono's DataGrid throws inside the
							// setter, and its current cell moves no more)
							if(((DataTable)dataGridUDP.DataSource).Rows.Count > 0) {
								dataGridUDP.CurrentCell = new DataGridCell(0, 0);
							}
						} catch {
							bUdpFirstTimeTabChanged = true;
						}
					}
					break;
			}
		}

		/// <summary>
		/// Data grid title header initialization
		/// </summary>
		private void InitDataGridTitleHeader() {
			// Get the name of a string library
			string strResName = string.Format("{0}.String", GetType().Namespace);
			// Get an object of the resource manager
			ResourceManager objResMgr = new ResourceManager(strResName, Assembly.GetExecutingAssembly());

			// Column titles and the unused key
			colDispPort				= objResMgr.GetString("ColDispPort");
			// Strings are looked up in "<namespace>.String" in this assembly for the current UI
			// culture. Both grids reuse these titles, so the TCP and UDP IP and port columns share
			// names.
			colIPAddress			= objResMgr.GetString("ColIpAddress");
			colPortNo				= objResMgr.GetString("ColPort");
			keyUnused				= objResMgr.GetString("KeyUndefine");
		}

		/// <summary>
		/// The initial value set in the DataGridTCP
		/// </summary>
		private void InitDisabledDataGridTCP() {
			///<summary>Create the datatable</summary>
			DataColumn[]			objColumns			= new DataColumn[(int)enColumnKindTcp.enColumnCount]{
				new DataColumn(this.colDispPort, typeof(string)),
				new DataColumn(this.colIPAddress, typeof(string)),
				new DataColumn(this.colPortNo, typeof(string))
			};
			// Defaults used by NewRow: display port and remote port 1024, and an all-zero IP in
			// the space-padded form from makeIpAddress.
			objColumns[(int)enColumnKindTcp.enColumnDispPort].DefaultValue						= "1024";
			objColumns[(int)enColumnKindTcp.enColumnIpAddress].DefaultValue						= makeIpAddress(0, 0, 0, 0);
			objColumns[(int)enColumnKindTcp.enColumnPortNo].DefaultValue						= "1024";

			DataTable				objDataTable		= new DataTable();
			objDataTable.Columns.AddRange(objColumns);

			///<summary>Create column styles for the datagrid.</summary>
			DataGridColumnStyle[]	objColStyle			= new DataGridColumnStyle[(int)enColumnKindTcp.enColumnCount]{
				new DataGridTextBoxColumn(),
				new DataGridComboBoxColumn(false, this, true),
				new DataGridComboBoxColumn(true, this, true)
			};
			///<summary>Add values to each column style.</summary>
			for(enColumnKindTcp enKind=enColumnKindTcp.enColumnDispPort ; enKind<enColumnKindTcp.enColumnCount ; enKind++) {
				// Add Column MappingName/HeaderText
				objColStyle[(int)enKind].MappingName = 
					objColStyle[(int)enKind].HeaderText = objColumns[(int)enKind].ColumnName;
			}
			///<summary>
			///Set the display width to the min width of its column header string.
			///HeaderText is not same as MappingName.
			///</summary>
			Graphics	g			= this.CreateGraphics();
			Font		objFont		= new Font(this.Font.Name, this.Font.Size);
			for(enColumnKindTcp enKind=enColumnKindTcp.enColumnDispPort ; enKind<enColumnKindTcp.enColumnCount ; enKind++) {
				g.MeasureString(objColStyle[(int)enKind].HeaderText, objFont);
			}
			objFont.Dispose();
			g.Dispose();
			
			objColStyle[(int)enColumnKindTcp.enColumnDispPort].Width			= 50;
			objColStyle[(int)enColumnKindTcp.enColumnIpAddress].Width			= 120;
			objColStyle[(int)enColumnKindTcp.enColumnPortNo].Width				= 100;
			DataGridTableStyle	tableStyle	= new DataGridTableStyle();
			// Clear Datagrid Style;
			tableStyle.GridColumnStyles.Clear();
			// Set AllowSorting;
			tableStyle.AllowSorting = false;
			tableStyle.GridColumnStyles.AddRange(objColStyle);
			// Adding to the column style
			dataGridTCP.TableStyles.Add(tableStyle);

			///<summary>Setting the Datasource of the datagrid.</summary>
			dataGridTCP.DataSource = objDataTable;
			///<summary>Setting the AllowNew of the datatable's DefaultView to "false".</summary>
			CurrencyManager	curMan = (CurrencyManager)dataGridTCP.BindingContext[dataGridTCP.DataSource, dataGridTCP.DataMember];
			// With AllowNew and AllowDelete off on the bound view, the user cannot add or delete
			// rows. The row count changes only through TcpConnectValueChanged.
			DataView	dv	=	(DataView)curMan.List;
			dv.AllowNew = false;
			dv.AllowDelete = false;
			dataGridTCP.ContextMenu = null;

			///<summary>Regist an event of Column changing in a DataTable to an event handler.</summary>
		    objDataTable.ColumnChanging += new System.Data.DataColumnChangeEventHandler(this.dataGridTCP_ColumnChanging);

			// The handler is subscribed before this call, so the cells filled by the rows it may
			// add are also checked by dataGridTCP_ColumnChanging. The call also sets the grid's
			// enabled state from the check box.
			ckDefineDeviceTCP_CheckedChanged(null, null);
		}
		
		/// <summary>
		/// DataGridTCP ColumnChanging Processing
		/// </summary>
		private void dataGridTCP_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e) {
			// Obtained prior value
			string	strPrevValue		= e.Row[e.Column].ToString();
			// Get New Text
			string	strCurrentValue		= e.ProposedValue.ToString();

			// The target edit value format
			string	strNewFmt			= null;
			// Evaluation processing depending on the column to change.
			enColumnKindTcp			enKind;
			if(e.Column.ColumnName.Equals(colDispPort)) {
				// Kind of the changed column
				enKind		= enColumnKindTcp.enColumnDispPort;
				strNewFmt	= "1024";
			} else if(e.Column.ColumnName.Equals(colIPAddress)) {
				// Kind of the changed column
				enKind		= enColumnKindTcp.enColumnIpAddress;
				strNewFmt	= makeIpAddress(0, 0, 0, 0);
			} else if(e.Column.ColumnName.Equals(colPortNo)) {
				// Kind of the changed column
				enKind		= enColumnKindTcp.enColumnPortNo;
				strNewFmt	= "1024";
			} else {
				// Any other column needs no check: the change goes through as it is
				return;
			}

			// On failure, the column's range text is shown through ParentControl and the proposed
			// value is replaced by the cell's previous value. The edit is undone in place rather
			// than rejected with an exception.
			if(!this.CheckTcpValueRange(enKind, strCurrentValue, ref strNewFmt)) {
				// Range error occurred
				uint		uiMin			= 0;
				uint		uiMax			= 0;
				string		strRange		= null;
				switch(enKind) {
					case enColumnKindTcp.enColumnDispPort:
						// Minimum setting
						uiMin	= 1024;
						// Maximum setting
						uiMax	= 65535;
						// Range text
						strRange = string.Format("{0} - {1}", uiMin, uiMax);
						break;
					case enColumnKindTcp.enColumnIpAddress:
						// Range text
						strRange = string.Format("{0} - {1}", this.makeIpAddress(0, 0, 0, 0), this.makeIpAddress(255, 255, 255, 255));
						break;
					case enColumnKindTcp.enColumnPortNo:
						// Minimum setting
						uiMin	= 0;
						// Maximum setting
						uiMax	= 65535;
						// Range text
						strRange = string.Format("{0} - {1}", uiMin, uiMax);
						break;
				}
				(ParentControl as BradeVel.BaseClasses.EditDriver.DriverControl).ShowRangeError(strRange);	
				// Return to old value
				strNewFmt	= strPrevValue;
			} else {
				switch(enKind) {
					// Port number of the display
					case enColumnKindTcp.enColumnDispPort:
						// Are already used?
						DataTable	objDataTable	= (DataTable)dataGridTCP.DataSource;
						bool		 bUsedPort		= false;
						// Example: typing 5000 into row 2 while row 0 already holds 5000 shows the
						// DispPortError message and puts the old value back.
						for(int iIndex=0 ; iIndex<objDataTable.Rows.Count ; iIndex++) {
							// Compares against the display port of every row but the one being
							// changed. Every value put
							// into this column passes this handler, which never lets keyUnused in,
							// so uint.Parse on those cells gets a number.
							if(objDataTable.Rows[iIndex] != e.Row && uint.Parse(dataGridTCP[iIndex, (int)enKind].ToString()) == uint.Parse(strNewFmt)) {
								// Error
								bUsedPort = true;
								break;
							}
						}
						if(bUsedPort) {
							string		strResName	= string.Format("{0}.String", GetType().Namespace);
							ResourceManager objResMgr			= new ResourceManager(strResName, Assembly.GetExecutingAssembly());
							MessageBox.Show(this, objResMgr.GetString("DispPortError"), colDispPort, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							// Return to old value
							strNewFmt	= strPrevValue;
						}
						break;
					// IP Address
					case enColumnKindTcp.enColumnIpAddress:
						// If an 'IP address' is not used, 'PortNo' are set 'not used'.
						if(strNewFmt == keyUnused) {
							// Setting the port cell of the row being changed (e.Row) raises ColumnChanging
							// for the port column. The port check accepts keyUnused, so this change goes through.
							e.Row[(int)enColumnKindTcp.enColumnPortNo] = keyUnused;
						}
						break;
				}

			}
			// Writing ProposedValue makes the DataTable store the normalised or restored text in
			// place of what was typed.
			e.ProposedValue = strNewFmt;
		}

		/// <summary>
		/// DataGridTCP CheckValueRange 
		/// </summary>
		private bool CheckTcpValueRange(enColumnKindTcp enKind, string strCurrentValue, ref string strNewFmt) {
			// Display-port cells take only 1024–65535 and never keyUnused. Remote port cells take
			// 0–65535 or keyUnused, and IP cells take a dotted address or keyUnused.
			if(enKind == enColumnKindTcp.enColumnIpAddress) {
				return(this.CheckIpAddress(true, strCurrentValue, ref strNewFmt));
			}
			return(this.CheckPortNo(enKind != enColumnKindTcp.enColumnDispPort, enKind == enColumnKindTcp.enColumnDispPort ? (uint)1024 : 0, strCurrentValue, ref strNewFmt));
		}

		/// <summary>
		/// DataGridTCPEnable Changing Processing
		/// </summary>
		private void ckDefineDeviceTCP_CheckedChanged(object sender, System.EventArgs e) {
			// On the TCP tab only the grid follows the check box; the count spinner and its label
			// are left as they are.
			dataGridTCP.Enabled = ckDefineDeviceTCP.Checked;
			TcpDataGrid(ckDefineDeviceTCP.Checked);
		}

		/// <summary>
		/// Processing to selective visible of a grid
		/// </summary>
		/// <param name="bSet">Is it display it? </param>
		private void TcpDataGrid(bool bSet) {
			DataTable	objDataTable	=	(DataTable)dataGridTCP.DataSource;

			// Clear drops rows without writing them back, so the rebuilt rows show the stored
			// values rather than edits made since the last write-back. With bSet false, the call
			// with 0 removes every row and stores each one into stConInfo.
			if(bSet) {
				// Shown: every row goes, then the rows of the count are added
				objDataTable.Clear();
				TcpConnectValueChanged(numConnectTCP.Value);
			} else {
				// Not shown: down to no rows
				TcpConnectValueChanged(0);
			}
		}

		/// <summary>
		/// TCP ValueChanged Processing
		/// </summary>
		private void numConnectTCP_ValueChanged(object sender, System.EventArgs e) {
			// While the grid is disabled, count changes do not touch the rows. GetTcpData still
			// takes the spinner value as the count on OK.
			if(!dataGridTCP.Enabled) {
				return;
			}
			TcpConnectValueChanged(numConnectTCP.Value);
		}

		/// <summary>
		/// TCP ValueChanged Processing
		/// </summary>
		/// <param name="dValue">Numeric value of the spin button</param>
		private void TcpConnectValueChanged(decimal dValue) {
			// Adds or removes rows until the grid has as many as the count.
			DataTable	objDataTable	= (DataTable)dataGridTCP.DataSource;

			// Additional row process
			if(objDataTable.Rows.Count < (int)dValue) {
				// Each new row n-1 (0-based) is filled from stConInfo[n-1]; rows can reach 16
				// because the spinner maximum matches the array length. The cell writes pass
				// through dataGridTCP_ColumnChanging, which normalises them or keeps the column
				// default on a new row.
				while(objDataTable.Rows.Count < (int)dValue) {
					DataRow	objRow	= objDataTable.NewRow();
					// The grid lets go of the table while the row is added: Mono's DataGrid moves its
					// current cell onto the new row before it knows the row, fails inside and is stale.
					// Bound again, it starts over on cell (0, 0).
					dataGridTCP.DataSource = null;
					objDataTable.Rows.Add(objRow);
					dataGridTCP.DataSource = objDataTable;
					// The display port comes from GetDisplayPort, which picks a port no other row
					// holds.
					dataGridTCP[objDataTable.Rows.Count-1, (int)enColumnKindTcp.enColumnDispPort]	= GetDisplayPort(objDataTable.Rows.Count-1, (int)dValue).ToString();
					// Entries whose bUseIpAddress or bUsePort is false show keyUnused instead of
					// the stored value.
					dataGridTCP[objDataTable.Rows.Count-1, (int)enColumnKindTcp.enColumnIpAddress]	= TcpInfo.stConInfo[objDataTable.Rows.Count-1].bUseIpAddress ? TcpInfo.stConInfo[objDataTable.Rows.Count-1].strIpAddress.ToString() : keyUnused;
					dataGridTCP[objDataTable.Rows.Count-1, (int)enColumnKindTcp.enColumnPortNo]	= TcpInfo.stConInfo[objDataTable.Rows.Count-1].bUsePort ? TcpInfo.stConInfo[objDataTable.Rows.Count-1].usPortNo.ToString() : keyUnused;
				}
			} else {
				// If the number of change, delete from the back.
				while(objDataTable.Rows.Count > (int)dValue) {
					// Each row is written back before it is removed, from the last row down. The
					// display port is always stored. An unused IP clears both flags and leaves the
					// stored IP and port as they were; otherwise the IP is stored and the port
					// sets bUsePort, plus the number when one is given.
					TcpInfo.stConInfo[objDataTable.Rows.Count-1].usMyPortNo			= ushort.Parse(dataGridTCP[objDataTable.Rows.Count-1, (int)enColumnKindTcp.enColumnDispPort].ToString());
					if(dataGridTCP[objDataTable.Rows.Count-1, (int)enColumnKindTcp.enColumnIpAddress].ToString() == keyUnused) {
						TcpInfo.stConInfo[objDataTable.Rows.Count-1].bUseIpAddress	= false;
						TcpInfo.stConInfo[objDataTable.Rows.Count-1].bUsePort		= false;
					} else {
						TcpInfo.stConInfo[objDataTable.Rows.Count-1].bUseIpAddress	= true;
						TcpInfo.stConInfo[objDataTable.Rows.Count-1].strIpAddress	= dataGridTCP[objDataTable.Rows.Count-1, (int)enColumnKindTcp.enColumnIpAddress].ToString();
						if(dataGridTCP[objDataTable.Rows.Count-1, (int)enColumnKindTcp.enColumnPortNo].ToString() == keyUnused) {
							TcpInfo.stConInfo[objDataTable.Rows.Count-1].bUsePort		= false;
						} else {
							TcpInfo.stConInfo[objDataTable.Rows.Count-1].bUsePort		= true;
							TcpInfo.stConInfo[objDataTable.Rows.Count-1].usPortNo		= ushort.Parse(dataGridTCP[objDataTable.Rows.Count-1, (int)enColumnKindTcp.enColumnPortNo].ToString());
						}
					}
					// The same for a removed row, on which Mono's DataGrid would keep its current cell.
					dataGridTCP.DataSource = null;
					objDataTable.Rows.RemoveAt(objDataTable.Rows.Count-1);
					dataGridTCP.DataSource = objDataTable;
				}
			}
		}

		/// <summary>
		/// Each port number acquisition of the display
		/// </summary>
		private ushort GetDisplayPort(int iPos, int iValidCount) {
			// bFind true means a search is needed. The stored port is kept if it is at least 1024
			// and no other entry among the first iValidCount entries in stConInfo has the same
			// usMyPortNo.
			bool	bFind	= true;
			ushort	usPort	= TcpInfo.stConInfo[iPos].usMyPortNo;
			// Is the stored port in range?
			if(1024 <= usPort && usPort <= 65535) {
				// Used by another row?
				bFind		= false;
				for(int iIndex=0 ; iIndex<iValidCount ; iIndex++) {
					if(iPos != iIndex && TcpInfo.stConInfo[iIndex].usMyPortNo == usPort) {
						// Already used
						bFind = true;
						break;
					}
				}
			}
			if(bFind) {
				// Otherwise the display port and the ports after it are tried until one is in range and unused
				for(ulong ulIndex = 0 ; bFind && ulIndex < 65536 ; ulIndex++) {
					usPort	= (ushort)((ulong)DisplayPort + ulIndex);
					if(1024 <= usPort && usPort <= 65535) {
						// Used by another row?
						bFind		= false;
						for(int iColIndex=0 ; iColIndex<iValidCount ; iColIndex++) {
							try {
								// Rows not yet in the grid, or cells that do not parse, throw here
								// and are skipped by the empty catch, so they never count as
								// taken.
								if(iPos != iColIndex && uint.Parse(dataGridTCP[iColIndex, (int)enColumnKindTcp.enColumnDispPort].ToString()) == usPort) {
									// Already used
									bFind = true;
									break;
								}
							} catch {
							}
						}
					}
				}
			}
			return usPort;
		}

		/// <summary>
		/// ReSelect the value in TCPConnect when the control of TCPConnect has the focus by Tab key.
		/// </summary>
		private void numConnectTCP_Leave(object sender, System.EventArgs e) {
			try {
				// The range message is shown only when the TCP tab is the selected one; on any
				// other tab the check runs quietly.
				this.CheckSpinValue(numConnectTCP, tabCtrlOption.SelectedIndex == 1);
			} catch {
			}
		}

		/// <summary>
		/// Initialize information to the DataGridUDP
		/// </summary>
		private void InitDisabledDataGridUDP() {
			#region [ Create the datatable. ]
			DataColumn[]			objColumns			= new DataColumn[(int)enColumnKindUdp.enColumnCount]{
				new DataColumn(this.colIPAddress, typeof(string)),
				new DataColumn(this.colPortNo, typeof(string))
			};
			// Defaults used by NewRow: an all-zero padded IP and port 1024. The UDP grid has no
			// display-port column.
			objColumns[(int)enColumnKindUdp.enColumnIpAddress].DefaultValue	= makeIpAddress(0, 0, 0, 0);
			objColumns[(int)enColumnKindUdp.enColumnPortNo].DefaultValue		= "1024";

			DataTable				objDataTable		= new DataTable();
			objDataTable.Columns.AddRange(objColumns);
			#endregion

			#region [ Create column styles for the datagrid. ]
			// Unlike the TCP grid, the IP column here is a plain text-box column; only the port
			// column uses DataGridComboBoxColumn.
			DataGridColumnStyle[]	objColStyle			= new DataGridColumnStyle[(int)enColumnKindUdp.enColumnCount]{
				new DataGridTextBoxColumn(),
				new DataGridComboBoxColumn(true, this, false)
			};
			#endregion

			#region [ Add values to each column style. ]
			for(enColumnKindUdp enKind=enColumnKindUdp.enColumnIpAddress ; enKind<enColumnKindUdp.enColumnCount ; enKind++) {
				// Add Column MappingName/HeaderText
				objColStyle[(int)enKind].MappingName = 
					objColStyle[(int)enKind].HeaderText = objColumns[(int)enKind].ColumnName;
			}
			#endregion
			#region [ Set the display width to the min width of its column header string.    ]

			// HeaderText is not same as MappingName.

			Graphics	g			= this.CreateGraphics();
			Font		objFont		= new Font(this.Font.Name, this.Font.Size);
			for(enColumnKindUdp enKind=enColumnKindUdp.enColumnIpAddress ; enKind<enColumnKindUdp.enColumnCount ; enKind++) {
				g.MeasureString(objColStyle[(int)enKind].HeaderText, objFont);
			}
			objFont.Dispose();
			g.Dispose();

			objColStyle[(int)enColumnKindUdp.enColumnIpAddress].Width			= 150;
			objColStyle[(int)enColumnKindUdp.enColumnPortNo].Width				= 100;
			
			DataGridTableStyle	tableStyle	= new DataGridTableStyle();
			// Clear Datagrid Style
			tableStyle.GridColumnStyles.Clear();
			// Set AllowSorting
			tableStyle.AllowSorting = false;
			tableStyle.GridColumnStyles.AddRange(objColStyle);
			// Adding to the column style
			dataGridUDP.TableStyles.Add(tableStyle);
			#endregion

			#region [ Setting the Datasource of the datagrid. ]
			dataGridUDP.DataSource = objDataTable;
			#endregion
			#region [ Setting the AllowNew of the datatable's DefaultView to "false". ]
			CurrencyManager	curMan = (CurrencyManager)dataGridUDP.BindingContext[dataGridUDP.DataSource, dataGridUDP.DataMember];
			DataView	dv	=	(DataView)curMan.List;
			// Users cannot add or delete rows; UdpConnectValueChanged alone changes the count.
			dv.AllowNew = false;
			dv.AllowDelete = false;
			dataGridUDP.ContextMenu=null;
			#endregion

			#region [ Regist an event of Column changing in a DataTable to an event handler. ]
		    objDataTable.ColumnChanging += new System.Data.DataColumnChangeEventHandler(this.dataGridUDP_ColumnChanging);
			#endregion

			// The handler is subscribed before this call, so the cells it fills are checked by
			// dataGridUDP_ColumnChanging. The call also sets the enabled state of the grid,
			// spinner and label.
			ckDefineDeviceUDP_CheckedChanged(null, null);
		}

		/// <summary>
		/// DataGridUDP ColumnChanging Processing
		/// </summary>
		private void dataGridUDP_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e) {
			// Obtained prior value
			string	strPrevValue		= e.Row[e.Column].ToString();
			// Get New Text
			string	strCurrentValue		= e.ProposedValue.ToString();

			// The target edit value format
			string	strNewFmt			= null;
			// Evaluation processing depending on the column to change.
			enColumnKindUdp			enKind;
			// UDP IP cells must hold a dotted address, because keyUnused is not accepted there.
			// Port cells take 0–65535 or keyUnused, and no duplicate check is made.
			if(e.Column.ColumnName.Equals(colIPAddress)) {
				// Kind of the changed column
				enKind		= enColumnKindUdp.enColumnIpAddress;
				strNewFmt	= makeIpAddress(0, 0, 0, 0);
			} else if(e.Column.ColumnName.Equals(colPortNo)) {
				// Kind of the changed column
				enKind		= enColumnKindUdp.enColumnPortNo;
				strNewFmt	= "1024";
			} else {
				// Any other column needs no check: the change goes through as it is
				return;
			}

			// Failure shows the range and puts back the previous cell value; success stores the
			// normalised form.
			if(!this.CheckUdpValueRange(enKind, strCurrentValue, ref strNewFmt)) {
				// Range error occurred
				uint		uiMin			= 0;
				uint		uiMax			= 0;
				string		strRange		= null;
				switch(enKind) {
					case enColumnKindUdp.enColumnIpAddress:
						// Range text
						strRange = string.Format("{0} - {1}", this.makeIpAddress(0, 0, 0, 0), this.makeIpAddress(255, 255, 255, 255));
						break;
					case enColumnKindUdp.enColumnPortNo:
						// Minimum setting
						uiMin	= 0;
						// Maximum setting
						uiMax	= 65535;
						// Range text
						strRange = string.Format("{0} - {1}", uiMin, uiMax);
						break;
				}
				(ParentControl as BradeVel.BaseClasses.EditDriver.DriverControl).ShowRangeError(strRange);

				// Return to old value
				strNewFmt	= strPrevValue;
			}
			e.ProposedValue = strNewFmt;
		}

		/// <summary>
		/// DataGridUDP CheckValueRange  
		/// </summary>
		private bool CheckUdpValueRange(enColumnKindUdp enKind, string strCurrentValue, ref string strNewFmt) {
			if(enKind == enColumnKindUdp.enColumnIpAddress) {
				return(this.CheckIpAddress(false, strCurrentValue, ref strNewFmt));
			}
			return(this.CheckPortNo(true, 0, strCurrentValue, ref strNewFmt));
		}

		/// <summary>
		/// DataGridUDP Enable Changing Processing
		/// </summary>
		private void ckDefineDeviceUDP_CheckedChanged(object sender, System.EventArgs e) {
			// Unlike on the TCP tab, the UDP check box also enables the count label and spinner.
			lbConnectUDP.Enabled	= ckDefineDeviceUDP.Checked;
			numConnectUDP.Enabled	= ckDefineDeviceUDP.Checked;
			dataGridUDP.Enabled		= ckDefineDeviceUDP.Checked;
			UdpDataGrid(ckDefineDeviceUDP.Checked);
		}

		/// <summary>
		/// Processing to selective visible of a grid
		/// </summary>
		/// <param name="bSet">Is it display it?</param>
		private void UdpDataGrid(bool bSet) {
			DataTable	objDataTable	=	(DataTable)dataGridUDP.DataSource;

			// Same as TcpDataGrid: Clear drops rows without write-back before the rebuild, and
			// bSet false empties the grid while storing every row.
			if(bSet) {
				// Shown: every row goes, then the rows of the count are added
				objDataTable.Clear();
				UdpConnectValueChanged(numConnectUDP.Value);
			} else {
				// Not shown: down to no rows
				UdpConnectValueChanged(0);
			}
		}

		/// <summary>
		/// UDP ValueChanged Processing
		/// </summary>
		private void numConnectUDP_ValueChanged(object sender, System.EventArgs e) {
			// Count changes are ignored while the UDP grid is disabled.
			if(!dataGridUDP.Enabled) {
				return;
			}
			UdpConnectValueChanged(numConnectUDP.Value);
		}

		/// <summary>
		/// UDP ValueChanged Processing
		/// </summary>
		/// <param name="dValue">Numeric value of the spin button</param>
		private void UdpConnectValueChanged(decimal dValue) {
			// Adds or removes rows until the grid has as many as the count.

			DataTable	objDataTable	=	(DataTable)dataGridUDP.DataSource;

			// Additional row process
			if(objDataTable.Rows.Count < (int)dValue) {
				// Row n-1 takes its IP directly from stConInfo[n-1].strIpAddress with no unused
				// case, and its port, or keyUnused, according to bUsePort. Rows can reach 32, the
				// length of the UDP array.
				while(objDataTable.Rows.Count < (int)dValue) {
					DataRow	objRow	= objDataTable.NewRow();
					// The grid lets go of the table while the row is added: Mono's DataGrid moves its
					// current cell onto the new row before it knows the row, fails inside and is stale.
					// Bound again, it starts over on cell (0, 0).
					dataGridUDP.DataSource = null;
					objDataTable.Rows.Add(objRow);
					dataGridUDP.DataSource = objDataTable;
					dataGridUDP[objDataTable.Rows.Count-1, (int)enColumnKindUdp.enColumnIpAddress]	= UdpInfo.stConInfo[objDataTable.Rows.Count-1].strIpAddress;
					dataGridUDP[objDataTable.Rows.Count-1, (int)enColumnKindUdp.enColumnPortNo]		= UdpInfo.stConInfo[objDataTable.Rows.Count-1].bUsePort ? UdpInfo.stConInfo[objDataTable.Rows.Count-1].usPortNo.ToString() : keyUnused;
				}
			} else {
				// If the number of changes, delete from the back
				while(objDataTable.Rows.Count > (int)dValue) {
					// On removal the IP cell is always stored. A keyUnused port sets bUsePort to
					// false; otherwise bUsePort is set true and the parsed number is stored.
					UdpInfo.stConInfo[objDataTable.Rows.Count-1].strIpAddress			= dataGridUDP[objDataTable.Rows.Count-1, (int)enColumnKindUdp.enColumnIpAddress].ToString();
					if(dataGridUDP[objDataTable.Rows.Count-1, (int)enColumnKindUdp.enColumnPortNo].ToString() == keyUnused) {
						UdpInfo.stConInfo[objDataTable.Rows.Count-1].bUsePort			= false;
					} else {
						UdpInfo.stConInfo[objDataTable.Rows.Count-1].bUsePort			= true;
						UdpInfo.stConInfo[objDataTable.Rows.Count-1].usPortNo			= ushort.Parse(dataGridUDP[objDataTable.Rows.Count-1, (int)enColumnKindUdp.enColumnPortNo].ToString());
					}
					// The same for a removed row, on which Mono's DataGrid would keep its current cell.
					dataGridUDP.DataSource = null;
					objDataTable.Rows.RemoveAt(objDataTable.Rows.Count-1);
					dataGridUDP.DataSource = objDataTable;
				}
			}
		}

		/// <summary>
		/// ReSelect the value in UDPConnect if the control UDPConnect has focus by pressing Tab key.
		/// </summary>
		private void numConnectUDP_Leave(object sender, System.EventArgs e) {
			try {
				// The range message is shown only when the UDP tab is the selected one.
				this.CheckSpinValue(numConnectUDP, tabCtrlOption.SelectedIndex == 2);
			}
			catch {
			}
		}
		
		#region Utility

		/// <summary>
		/// Check processing value of spin button
		/// </summary>
		/// <param name="objSpin">The check target control</param>
		/// <param name="bMessage">View a message to return to a value if it errors?</param>
		/// <returns>Normality of the value/abnormal</returns>
		private bool CheckSpinValue(NumericUpDown objSpin, bool bMessage) {
			// Result of the range check
			bool		bRangeOk	= false;
			// Earlier value to the error
			decimal		dPrevValue	= (decimal)tblPrevValue[objSpin.Name];
			// The typed text is parsed rather than Value, because the text can differ from Value.
			// Example: TCP text "20" exceeds 16, so the text is selected. With bMessage, the
			// dialog shows "1 - 16" and the spinner goes back to its last accepted value.
			try {
				// Value acquisition
				decimal	dValue	= decimal.Parse(objSpin.Text);
				// Is it within the range?
				if(dValue < objSpin.Minimum || dValue > objSpin.Maximum) {
					bRangeOk = false;
					// Full selection
					objSpin.Select(0, objSpin.Text.Length);
				} else {
					bRangeOk = true;
					// Assigning an accepted value to Value can raise ValueChanged, which resizes
					// the grid when it is enabled.
					objSpin.Value = dValue;
				}
			} catch {
				bRangeOk = false;
			}
			
			// Error message
			try {
				if(bRangeOk) {
					// Only an accepted value becomes the new fallback in tblPrevValue.
					tblPrevValue[objSpin.Name]	= objSpin.Value;
				} else if(bMessage) {
					// View error dialogue box
					(ParentControl as BradeVel.BaseClasses.EditDriver.DriverControl).ShowRangeError(string.Format("{0} - {1}", objSpin.Minimum, objSpin.Maximum));	
					// The focus sets
					objSpin.Focus();
					// Set the previous value
					objSpin.Value		= dPrevValue;	
					objSpin.Text = dPrevValue.ToString();
				}
			} catch {
			}
			return(bRangeOk);
		}
		
		/// <summary>
		/// Check and IP address acquisition
		/// </summary>
		private bool CheckIpAddress(bool bAllowUnused, string strCurrentValue, ref string strNewFmt) {
			try {
				// keyUnused passes unchanged only where allowed, which is the TCP IP cells.
				// Anything else must be four dot-separated numbers.
				if(bAllowUnused && keyUnused == strCurrentValue) {
					strNewFmt		= strCurrentValue;
				} else {
					uint[]		arrValue = new uint[4];
					string		strValue = null;
					string		strWork	= strCurrentValue;
					// Check loop
					for(uint uiIndex=0 ; uiIndex<4 ; uiIndex++) {
						// The first three parts end at a dot, and the fourth is the whole
						// remainder, so "1.2.3.4.5" fails because "4.5" does not parse. Each part
						// must be at most 255. A part that cannot be parsed, such as an empty or
						// negative one, returns false through the catch.
						if(uiIndex == 3) {
							arrValue[uiIndex]	= uint.Parse(strWork);
						} else {
							// Position searches
							int	iPos		= strWork.IndexOf(".");
							if(iPos == -1) {
								return(false);
							} 
							strValue			= strWork.Substring(0, iPos);
							arrValue[uiIndex]	= uint.Parse(strValue);
							strWork				= strWork.Substring(iPos + 1);
						}
						// Range check
						if(arrValue[uiIndex]< 0 || 255 < arrValue[uiIndex]) {
							return(false);
						}
					}
					// Making of string
					strNewFmt	= makeIpAddress((int)arrValue[0], (int)arrValue[1], (int)arrValue[2], (int)arrValue[3]);
				}
			}catch {
				return(false);
			}
			return(true);
		}

		/// <summary>
		/// Check and report port number acquisition
		/// </summary>
		private bool CheckPortNo(bool bAllowUnused, uint uiMin, string strCurrentValue, ref string strNewFmt) {
			try {
				// keyUnused passes only when bAllowUnused is set. Any other text must parse as a
				// whole number from uiMin to 65535: for example, "080" becomes "80", and "70000"
				// fails.
				if(bAllowUnused && keyUnused == strCurrentValue) {
					strNewFmt		= strCurrentValue;
				} else {
					// Value acquisition
					uint	uiValue				= uint.Parse(strCurrentValue);
					// Range check
					if(uiValue < uiMin || 65535 < uiValue) {
						return(false);
					}
					// Making of string
					strNewFmt	= uiValue.ToString();
				}
			}catch {
				return(false);
			}
			return(true);
		}

		/// <summary>
		/// Making of IP address string
		/// </summary>
		private string makeIpAddress(int iOctet1, int iOctet2, int iOctet3, int iOctet4) {
			// Each octet is right-aligned in three characters padded with spaces, so (10, 0, 0, 1)
			// gives " 10.  0.  0.  1". Every address accepted by CheckIpAddress, the column
			// defaults and the range text all use this form.
			return(string.Format("{0}.{1}.{2}.{3}", makeZeroSuppress(iOctet1, 3), makeZeroSuppress(iOctet2, 3), makeZeroSuppress(iOctet3, 3), makeZeroSuppress(iOctet4, 3)));
		}

		/// <summary>
		/// Zero suppression of supplied value
		/// </summary>
		private string makeZeroSuppress(int iValue, int iLength) {
			// Pads on the left with spaces up to iLength, and longer values are returned
			// unchanged. Example: (7, 3) gives "  7", and (1234, 3) gives "1234".
			string	strValue	= iValue.ToString();
			string	strWork		= strValue;
			if(strValue.Length < iLength) {
				strWork	= "";
				for(int iIndex=0 ; iIndex<iLength-strValue.Length ; iIndex++) {
					strWork += " ";
				}
				strWork += strValue;
			}
			return(strWork);
		}

		/// <summary>
		/// Is the cell read-only?
		/// </summary>
		/// <param name="bTCP">Is TCP?</param>
		/// <param name="row">Row numbering</param>
		public bool IsReadOnlyColumn(bool bTCP, int row) {
			// Returns true only for a TCP row whose IP cell holds keyUnused; every call with bTCP
			// false returns false. When bTCP is true, row must be a valid row index of the TCP
			// grid.
			if(bTCP && dataGridTCP[row, (int)enColumnKindTcp.enColumnIpAddress].ToString() == keyUnused) {
				return true;
			}
			return false;
		}
		
		#endregion
	}
}
