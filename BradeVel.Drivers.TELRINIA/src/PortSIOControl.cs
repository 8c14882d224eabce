/*
 * Serves as the serial-port settings page for this driver, built on the base
 * EditDriver.PortSIOControl. The constructor hides the base timeout, retry and station rows and
 * moves its own mode panel, extension group and send-timeout panel into the freed space.
 * DoDataExchange moves every setting between the controls and "[sio],"-prefixed keys, through the
 * base DDX helpers or directly through m_api, and AddSummary filters which lines reach the
 * summary. The mode radios, the communication-type combo and the indirect-station checkbox enable
 * or show the dependent controls through ControlModeSetting, ControlWithCommunicationType and
 * ControlIndirectAddress. m_iStrLang and m_usSpecialControl are loaded from m_api, edited in modal
 * dialogs and written back only on a save.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using BradeVel.BaseClasses.EditDriver;
namespace BradeVel.Drivers.TELRINIA
{
	/// <summary>
	/// Reaches base-class controls by name with ControlGet and ControlShow, so those names must
	/// match the controls the base class creates.
	/// </summary>
	public class PortSIOControl : BradeVel.BaseClasses.EditDriver.PortSIOControl
	{
		//----------------------------------------------------------------------------------
		//	SIOの特殊な設定の列挙体定義
		//----------------------------------------------------------------------------------
		private enum EN_COMMU_SPECIAL_CONTROL
		{
			EN_COMMU_SPECIAL_CONTROL_NO_DOUBLE_CONTROL	= 0	// ダブルコードを特殊な設定とし、ユーザオプション設定に移す
		}

		//----------------------------------------------------------------------------------
		//	通信形式のインデックス番号
		//----------------------------------------------------------------------------------
		private enum EN_COMMU_TYPE
		{
			/// <summary>
			/// These values are compared with cbCommunication.SelectedIndex, so their order must
			/// match the four combo items and the "0".."3" strings that DoDataExchange stores.
			/// </summary>
			EN_COMMU_TYPE_1_1_ASCII = 0,	//  ASCII 1:1
			EN_COMMU_TYPE_1_1_BIN,			//  Binary 1:1
			EN_COMMU_TYPE_1_N_ASCII,		//  ASCII 1:n
			EN_COMMU_TYPE_1_N_BIN			//  Binary 1:n
		};

		//----------------------------------------------------------------------------------
		//	定数
		//----------------------------------------------------------------------------------
		private const ushort	TELRINIA_SPECIAL_CONTROL_BIT_DOUBLECODE	= 0x0001;			// ダブルコードを特殊な設定とし、ユーザオプション設定に移す

		/// <summary>
		/// Each key is prefixed with "[sio]," and used in three places: the DDX bindings, m_api,
		/// and the m_TitleTbl and m_FooterTbl lookups.
		/// </summary>
		private const string	TELRINIA_SIO_MODE			= "mode";					// モード設定
		private const string	TELRINIA_SIO_MACHINE_NO		= "machineno";				// 局番
		private const string	TELRINIA_SIO_MACHINE_INDIRECT= "machineindirect";		// 局番の間接指定
		private const string	TELRINIA_SIO_MACHINE_ADDRESS	= "machineaddr";			// 局番のアドレス

		private const string	TELRINIA_SIO_COMMU_TYPE		= "communicationtype";		// 通信形式
		private const string	TELRINIA_SIO_TERMINATOR		= "terminator";				// 終端記号
		private const string	TELRINIA_SIO_CHECKSUM		= "checksum";				// チェックサム
		private const string	TELRINIA_SIO_ACK				= "ack";					// ACK/NAK	ACK
		private const string	TELRINIA_SIO_NAK				= "nak";					// ACK/NAK	NAK
		private const string	TELRINIA_SIO_TXTIMEOUT		= "txtimeout";				// 送信後アイドル線状態時間

		private const string	TELRINIA_SIO_STRLANG			= "strlang";				// メッセージの言語
		private const string	TELRINIA_SIO_SPECIAL_CONTROL	= "specialcontrol";			// SIO通信時の特殊制御設定

		//------------------------------------------------------------------
		//	通信モード設定
		//------------------------------------------------------------------
		private System.Windows.Forms.Label lbProtocol;
		/// <summary>
		/// Holds the two mode radios and the mode label; the constructor moves it onto the original
		/// tx-wait row.
		/// </summary>
		private System.Windows.Forms.Panel pnProtocol;
		private System.Windows.Forms.RadioButton rdCompatibility;
		private System.Windows.Forms.RadioButton rdExtension;

		//------------------------------------------------------------------
		//	拡張モード専用設定
		//------------------------------------------------------------------
		//	Group
		private System.Windows.Forms.GroupBox gpExtentionMode;
		//	局番枝番
		public  System.Windows.Forms.NumericUpDown udStationSub;
		public  System.Windows.Forms.Label lbStationSub;
		//	通信形式
		private System.Windows.Forms.Label lbCommunication;
		private System.Windows.Forms.ComboBox cbCommunication;
		//	終端記号
		private System.Windows.Forms.Panel pnTerminator;
		private System.Windows.Forms.RadioButton rdCR;
		private System.Windows.Forms.Label lbTerminator;
		private System.Windows.Forms.RadioButton rdCRLF;
		//	SIO情報
		private System.Windows.Forms.CheckBox ckExt;
		private System.Windows.Forms.CheckBox ckACK;
		private System.Windows.Forms.CheckBox ckNAK;
		//	送信後アイドル線状態時間
		private System.Windows.Forms.NumericUpDown udTxTimeout;
		private System.Windows.Forms.Label lbTxTimeout2;
		private System.Windows.Forms.Label lbTxTimeout;
		//	送信後アイドル線状態時間 の compatibilityモード時の位置を合わせるためのパネル
		private System.Windows.Forms.Panel pnTxTimeout;
		//	メッセージの言語ボタン
		private System.Windows.Forms.Button btnOption;
		//	局番の間接指定
		private System.Windows.Forms.CheckBox ckMachineIndirect;
		//	局番のアドレス
		private System.Windows.Forms.TextBox textMachineAddr;
		//	局番アドレスの入力ボタン
		private System.Windows.Forms.Button btnMachineAddr;
		//	ユーザオプションボタン
		private System.Windows.Forms.Button btnUserOption;

		/// <summary>
		/// Stays null unless designer components are added; Dispose checks it before disposing.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//------------------------------------------------------------------
		//	内部情報
		//------------------------------------------------------------------
		private short					m_iStrLang;
		/// <summary>
		/// Bit flags saved as a five-digit decimal string; 0x0001 set is summarized as "No" and is
		/// the inverse of the user-option dialog's NoDoubleControl.
		/// </summary>
		private ushort					m_usSpecialControl;
		/// <summary>
		/// Set only by ControlUserOptionDisplay in the constructor and read when the Binary 1:n
		/// options are shown or summarized.
		/// </summary>
		private bool					m_bUserOptionDisplay;			// ユーザオプションボタンを表示するか

		//------------------------------------------------------------------
		//	API 実行で使用する
		//------------------------------------------------------------------
		[DllImport("kernel32", EntryPoint="GetPrivateProfileInt")]
		private static extern uint GetPrivateProfileInt
			(string lpApplicationName, string lpKeyName, int nDefault, string lpFileName);


		/// <summary>
		/// InitializeComponent must run first, because every layout step below reads or moves
		/// controls it creates.
		/// </summary>
		public PortSIOControl()
			: base()
		{
			//------------------------------------------------------------------
			// This call is required by the Windows.Forms Designer.
			//------------------------------------------------------------------
			InitializeComponent();

			//------------------------------------------------------------------
			//	親パネルからのコントロール非表示
			//------------------------------------------------------------------
			// 最後の送信から次の送信までの保証時間	
			ControlShow("lbTimeout",	false);
			ControlShow("udTimeout",	false);
			ControlShow("lbTimeout1",	false);
			
			// 送信リトライ回数	
			ControlShow("lbRetry",		false);
			ControlShow("udRetry",		false);

			//	局番　の非表示
			ControlShow("lbStation",	false);
			ControlShow("udStation",	false);

			//------------------------------------------------------------------
			//	init
			//------------------------------------------------------------------
			udStationSub.Minimum = 0;
			// The sub-station number is limited to 0–31 and is stored under the machineno key.
			udStationSub.Maximum = 31;

			//	extGrput上端の位置合わせ
			Label lbStation = (Label)ControlGet("lbStation");
			// Puts the top of the extension group on the row of the hidden station label.
			gpExtentionMode.Location	= new Point(gpExtentionMode.Location.X, lbStation.Location.Y);

			//	compatibilityモード時のRadiobuttonの位置合わせ
			Label lbTxWait = (Label)ControlGet("lbTxWait");
			// Reads lbTxWait before it is shifted down, so pnProtocol takes the tx-wait row's
			// original position.
			pnProtocol.Location	= lbTxWait.Location;

			//	compatibilityモード時のコンボボックスの位置合わせ
			Label	lbRetry		= (Label)           ControlGet("lbRetry");
			// The send-timeout panel takes the place of the hidden retry row.
			pnTxTimeout.Location = lbRetry.Location;

			//------------------------------------------------------------------
			//	base系をずらす
			//------------------------------------------------------------------
			NumericUpDown	udTimeout	= (NumericUpDown)	ControlGet("udTimeout");
			NumericUpDown	udTxWait	= (NumericUpDown)	ControlGet("udTxWait");
			Label			lbTxWait1	= (Label)			ControlGet("lbTxWait1");

			// udTxWaitの下めり量
			// The distance moved equals the vertical gap between udTimeout and udTxWait. udTxWait
			// and its labels shift into the slot the hidden timeout row vacated.
			int		offset		= udTimeout.Location.Y - udTxWait.Location.Y;

			// コントロールをoffset分ずらす
			udTxWait.Location	= new Point(udTxWait.Location.X,	udTxWait.Location.Y + offset);
			lbTxWait.Location	= new Point(lbTxWait.Location.X,	lbTxWait.Location.Y + offset);
			lbTxWait1.Location	= new Point(lbTxWait1.Location.X,	lbTxWait1.Location.Y + offset);

			// デフォルトボタン配置修正
			Button	bnDefault	= (Button)	ControlGet("bnDefault");

			// DriverControlのサイズ変更
			Size	= new Size(Size.Width,	gpExtentionMode.Location.Y + gpExtentionMode.Size.Height);
			// The control ends at the bottom of the extension group, and the default button sits
			// on that edge; for a group at Y 100 with height 200, Height is 300 and a 23-high
			// button lands at Y 277.
			bnDefault.Location	= new Point(bnDefault.Location.X,	Size.Height - bnDefault.Size.Height);

			//　サマリメッセージ
			string strResName			= string.Format("{0}.String", GetType().Namespace);
			// Loads the "<namespace>.String" resources from this assembly to supply the Address
			// and DuplicateOperation titles.
			System.Resources.ResourceManager rm	= new System.Resources.ResourceManager(strResName, System.Reflection.Assembly.GetExecutingAssembly());

			// Maps each "[sio]," key to its visible caption for summary lines; DoDataExchange
			// reads the special-control entry when it adds its own line.
			m_TitleTbl[string.Format("[sio],{0}", TELRINIA_SIO_TXTIMEOUT)		]	= lbTxTimeout.Text;
			m_TitleTbl[string.Format("[sio],{0}", TELRINIA_SIO_MODE)				]	= lbProtocol.Text;
			m_TitleTbl[string.Format("[sio],{0}", TELRINIA_SIO_MACHINE_NO)		]	= lbStationSub.Text;
			m_TitleTbl[string.Format("[sio],{0}", TELRINIA_SIO_MACHINE_ADDRESS)	]	= rm.GetString("Address");
			m_TitleTbl[string.Format("[sio],{0}", TELRINIA_SIO_COMMU_TYPE)		]	= lbCommunication.Text;
			m_TitleTbl[string.Format("[sio],{0}", TELRINIA_SIO_TERMINATOR)		]	= lbTerminator.Text;
			m_TitleTbl[string.Format("[sio],{0}", TELRINIA_SIO_SPECIAL_CONTROL)	]	= rm.GetString("DuplicateOperation");

			// The footer gives the text shown after the send-timeout value, taken from the unit
			// label.
			m_FooterTbl[string.Format("[sio],{0}", TELRINIA_SIO_TXTIMEOUT)		]	= lbTxTimeout2.Text;

			//------------------------------------------------------------------
			//	ユーザオプション設定ボタン関連
			//------------------------------------------------------------------
			ControlUserOptionDisplay();
		}

		/// <summary> 
		/// Clean up any resources being used.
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortSIOControl));
			this.lbProtocol = new System.Windows.Forms.Label();
			this.pnProtocol = new System.Windows.Forms.Panel();
			this.rdExtension = new System.Windows.Forms.RadioButton();
			this.rdCompatibility = new System.Windows.Forms.RadioButton();
			this.gpExtentionMode = new System.Windows.Forms.GroupBox();
			this.btnMachineAddr = new System.Windows.Forms.Button();
			this.textMachineAddr = new System.Windows.Forms.TextBox();
			this.ckMachineIndirect = new System.Windows.Forms.CheckBox();
			this.btnOption = new System.Windows.Forms.Button();
			this.ckNAK = new System.Windows.Forms.CheckBox();
			this.ckACK = new System.Windows.Forms.CheckBox();
			this.ckExt = new System.Windows.Forms.CheckBox();
			this.pnTerminator = new System.Windows.Forms.Panel();
			this.rdCR = new System.Windows.Forms.RadioButton();
			this.lbTerminator = new System.Windows.Forms.Label();
			this.rdCRLF = new System.Windows.Forms.RadioButton();
			this.cbCommunication = new System.Windows.Forms.ComboBox();
			this.lbCommunication = new System.Windows.Forms.Label();
			this.udStationSub = new System.Windows.Forms.NumericUpDown();
			this.lbStationSub = new System.Windows.Forms.Label();
			this.udTxTimeout = new System.Windows.Forms.NumericUpDown();
			this.lbTxTimeout2 = new System.Windows.Forms.Label();
			this.lbTxTimeout = new System.Windows.Forms.Label();
			this.pnTxTimeout = new System.Windows.Forms.Panel();
			this.btnUserOption = new System.Windows.Forms.Button();
			this.pnProtocol.SuspendLayout();
			this.gpExtentionMode.SuspendLayout();
			this.pnTerminator.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udStationSub)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udTxTimeout)).BeginInit();
			this.pnTxTimeout.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbProtocol
			// 
			this.lbProtocol.AccessibleDescription = resources.GetString("lbProtocol.AccessibleDescription");
			this.lbProtocol.AccessibleName = resources.GetString("lbProtocol.AccessibleName");
			this.lbProtocol.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbProtocol.Anchor")));
			this.lbProtocol.AutoSize = ((bool)(resources.GetObject("lbProtocol.AutoSize")));
			this.lbProtocol.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbProtocol.Dock")));
			this.lbProtocol.Enabled = ((bool)(resources.GetObject("lbProtocol.Enabled")));
			this.lbProtocol.Font = ((System.Drawing.Font)(resources.GetObject("lbProtocol.Font")));
			this.lbProtocol.Image = ((System.Drawing.Image)(resources.GetObject("lbProtocol.Image")));
			this.lbProtocol.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbProtocol.ImageAlign")));
			this.lbProtocol.ImageIndex = ((int)(resources.GetObject("lbProtocol.ImageIndex")));
			this.lbProtocol.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbProtocol.ImeMode")));
			this.lbProtocol.Location = ((System.Drawing.Point)(resources.GetObject("lbProtocol.Location")));
			this.lbProtocol.Name = "lbProtocol";
			this.lbProtocol.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbProtocol.RightToLeft")));
			this.lbProtocol.Size = ((System.Drawing.Size)(resources.GetObject("lbProtocol.Size")));
			this.lbProtocol.TabIndex = ((int)(resources.GetObject("lbProtocol.TabIndex")));
			this.lbProtocol.Text = resources.GetString("lbProtocol.Text");
			this.lbProtocol.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbProtocol.TextAlign")));
			this.lbProtocol.Visible = ((bool)(resources.GetObject("lbProtocol.Visible")));
			// 
			// pnProtocol
			// 
			this.pnProtocol.AccessibleDescription = resources.GetString("pnProtocol.AccessibleDescription");
			this.pnProtocol.AccessibleName = resources.GetString("pnProtocol.AccessibleName");
			this.pnProtocol.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnProtocol.Anchor")));
			this.pnProtocol.AutoScroll = ((bool)(resources.GetObject("pnProtocol.AutoScroll")));
			this.pnProtocol.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnProtocol.AutoScrollMargin")));
			this.pnProtocol.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnProtocol.AutoScrollMinSize")));
			this.pnProtocol.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnProtocol.BackgroundImage")));
			this.pnProtocol.Controls.Add(this.rdExtension);
			this.pnProtocol.Controls.Add(this.lbProtocol);
			this.pnProtocol.Controls.Add(this.rdCompatibility);
			this.pnProtocol.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnProtocol.Dock")));
			this.pnProtocol.Enabled = ((bool)(resources.GetObject("pnProtocol.Enabled")));
			this.pnProtocol.Font = ((System.Drawing.Font)(resources.GetObject("pnProtocol.Font")));
			this.pnProtocol.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnProtocol.ImeMode")));
			this.pnProtocol.Location = ((System.Drawing.Point)(resources.GetObject("pnProtocol.Location")));
			this.pnProtocol.Name = "pnProtocol";
			this.pnProtocol.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnProtocol.RightToLeft")));
			this.pnProtocol.Size = ((System.Drawing.Size)(resources.GetObject("pnProtocol.Size")));
			this.pnProtocol.TabIndex = ((int)(resources.GetObject("pnProtocol.TabIndex")));
			this.pnProtocol.Text = resources.GetString("pnProtocol.Text");
			this.pnProtocol.Visible = ((bool)(resources.GetObject("pnProtocol.Visible")));
			// 
			// rdExtension
			// 
			this.rdExtension.AccessibleDescription = resources.GetString("rdExtension.AccessibleDescription");
			this.rdExtension.AccessibleName = resources.GetString("rdExtension.AccessibleName");
			this.rdExtension.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdExtension.Anchor")));
			this.rdExtension.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdExtension.Appearance")));
			this.rdExtension.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdExtension.BackgroundImage")));
			this.rdExtension.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdExtension.CheckAlign")));
			this.rdExtension.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdExtension.Dock")));
			this.rdExtension.Enabled = ((bool)(resources.GetObject("rdExtension.Enabled")));
			this.rdExtension.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdExtension.FlatStyle")));
			this.rdExtension.Font = ((System.Drawing.Font)(resources.GetObject("rdExtension.Font")));
			this.rdExtension.Image = ((System.Drawing.Image)(resources.GetObject("rdExtension.Image")));
			this.rdExtension.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdExtension.ImageAlign")));
			this.rdExtension.ImageIndex = ((int)(resources.GetObject("rdExtension.ImageIndex")));
			this.rdExtension.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdExtension.ImeMode")));
			this.rdExtension.Location = ((System.Drawing.Point)(resources.GetObject("rdExtension.Location")));
			this.rdExtension.Name = "rdExtension";
			this.rdExtension.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdExtension.RightToLeft")));
			this.rdExtension.Size = ((System.Drawing.Size)(resources.GetObject("rdExtension.Size")));
			this.rdExtension.TabIndex = ((int)(resources.GetObject("rdExtension.TabIndex")));
			this.rdExtension.Text = resources.GetString("rdExtension.Text");
			this.rdExtension.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdExtension.TextAlign")));
			this.rdExtension.Visible = ((bool)(resources.GetObject("rdExtension.Visible")));
			this.rdExtension.CheckedChanged += new System.EventHandler(this.rdExtension_CheckedChanged);
			// 
			// rdCompatibility
			// 
			this.rdCompatibility.AccessibleDescription = resources.GetString("rdCompatibility.AccessibleDescription");
			this.rdCompatibility.AccessibleName = resources.GetString("rdCompatibility.AccessibleName");
			this.rdCompatibility.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdCompatibility.Anchor")));
			this.rdCompatibility.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdCompatibility.Appearance")));
			this.rdCompatibility.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdCompatibility.BackgroundImage")));
			this.rdCompatibility.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdCompatibility.CheckAlign")));
			this.rdCompatibility.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdCompatibility.Dock")));
			this.rdCompatibility.Enabled = ((bool)(resources.GetObject("rdCompatibility.Enabled")));
			this.rdCompatibility.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdCompatibility.FlatStyle")));
			this.rdCompatibility.Font = ((System.Drawing.Font)(resources.GetObject("rdCompatibility.Font")));
			this.rdCompatibility.Image = ((System.Drawing.Image)(resources.GetObject("rdCompatibility.Image")));
			this.rdCompatibility.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdCompatibility.ImageAlign")));
			this.rdCompatibility.ImageIndex = ((int)(resources.GetObject("rdCompatibility.ImageIndex")));
			this.rdCompatibility.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdCompatibility.ImeMode")));
			this.rdCompatibility.Location = ((System.Drawing.Point)(resources.GetObject("rdCompatibility.Location")));
			this.rdCompatibility.Name = "rdCompatibility";
			this.rdCompatibility.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdCompatibility.RightToLeft")));
			this.rdCompatibility.Size = ((System.Drawing.Size)(resources.GetObject("rdCompatibility.Size")));
			this.rdCompatibility.TabIndex = ((int)(resources.GetObject("rdCompatibility.TabIndex")));
			this.rdCompatibility.Text = resources.GetString("rdCompatibility.Text");
			this.rdCompatibility.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdCompatibility.TextAlign")));
			this.rdCompatibility.Visible = ((bool)(resources.GetObject("rdCompatibility.Visible")));
			this.rdCompatibility.CheckedChanged += new System.EventHandler(this.rdCompatibility_CheckedChanged);
			// 
			// gpExtentionMode
			// 
			this.gpExtentionMode.AccessibleDescription = resources.GetString("gpExtentionMode.AccessibleDescription");
			this.gpExtentionMode.AccessibleName = resources.GetString("gpExtentionMode.AccessibleName");
			this.gpExtentionMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gpExtentionMode.Anchor")));
			this.gpExtentionMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gpExtentionMode.BackgroundImage")));
			this.gpExtentionMode.Controls.Add(this.btnUserOption);
			this.gpExtentionMode.Controls.Add(this.btnMachineAddr);
			this.gpExtentionMode.Controls.Add(this.textMachineAddr);
			this.gpExtentionMode.Controls.Add(this.ckMachineIndirect);
			this.gpExtentionMode.Controls.Add(this.btnOption);
			this.gpExtentionMode.Controls.Add(this.ckNAK);
			this.gpExtentionMode.Controls.Add(this.ckACK);
			this.gpExtentionMode.Controls.Add(this.ckExt);
			this.gpExtentionMode.Controls.Add(this.pnTerminator);
			this.gpExtentionMode.Controls.Add(this.cbCommunication);
			this.gpExtentionMode.Controls.Add(this.lbCommunication);
			this.gpExtentionMode.Controls.Add(this.udStationSub);
			this.gpExtentionMode.Controls.Add(this.lbStationSub);
			this.gpExtentionMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gpExtentionMode.Dock")));
			this.gpExtentionMode.Enabled = ((bool)(resources.GetObject("gpExtentionMode.Enabled")));
			this.gpExtentionMode.Font = ((System.Drawing.Font)(resources.GetObject("gpExtentionMode.Font")));
			this.gpExtentionMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gpExtentionMode.ImeMode")));
			this.gpExtentionMode.Location = ((System.Drawing.Point)(resources.GetObject("gpExtentionMode.Location")));
			this.gpExtentionMode.Name = "gpExtentionMode";
			this.gpExtentionMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gpExtentionMode.RightToLeft")));
			this.gpExtentionMode.Size = ((System.Drawing.Size)(resources.GetObject("gpExtentionMode.Size")));
			this.gpExtentionMode.TabIndex = ((int)(resources.GetObject("gpExtentionMode.TabIndex")));
			this.gpExtentionMode.TabStop = false;
			this.gpExtentionMode.Text = resources.GetString("gpExtentionMode.Text");
			this.gpExtentionMode.Visible = ((bool)(resources.GetObject("gpExtentionMode.Visible")));
			// 
			// btnMachineAddr
			// 
			this.btnMachineAddr.AccessibleDescription = resources.GetString("btnMachineAddr.AccessibleDescription");
			this.btnMachineAddr.AccessibleName = resources.GetString("btnMachineAddr.AccessibleName");
			this.btnMachineAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnMachineAddr.Anchor")));
			this.btnMachineAddr.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMachineAddr.BackgroundImage")));
			this.btnMachineAddr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnMachineAddr.Dock")));
			this.btnMachineAddr.Enabled = ((bool)(resources.GetObject("btnMachineAddr.Enabled")));
			this.btnMachineAddr.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnMachineAddr.FlatStyle")));
			this.btnMachineAddr.Font = ((System.Drawing.Font)(resources.GetObject("btnMachineAddr.Font")));
			this.btnMachineAddr.Image = ((System.Drawing.Image)(resources.GetObject("btnMachineAddr.Image")));
			this.btnMachineAddr.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnMachineAddr.ImageAlign")));
			this.btnMachineAddr.ImageIndex = ((int)(resources.GetObject("btnMachineAddr.ImageIndex")));
			this.btnMachineAddr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnMachineAddr.ImeMode")));
			this.btnMachineAddr.Location = ((System.Drawing.Point)(resources.GetObject("btnMachineAddr.Location")));
			this.btnMachineAddr.Name = "btnMachineAddr";
			this.btnMachineAddr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnMachineAddr.RightToLeft")));
			this.btnMachineAddr.Size = ((System.Drawing.Size)(resources.GetObject("btnMachineAddr.Size")));
			this.btnMachineAddr.TabIndex = ((int)(resources.GetObject("btnMachineAddr.TabIndex")));
			this.btnMachineAddr.Text = resources.GetString("btnMachineAddr.Text");
			this.btnMachineAddr.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnMachineAddr.TextAlign")));
			this.btnMachineAddr.Visible = ((bool)(resources.GetObject("btnMachineAddr.Visible")));
			this.btnMachineAddr.Click += new System.EventHandler(this.btnMachineAddr_Click);
			// 
			// textMachineAddr
			// 
			this.textMachineAddr.AccessibleDescription = resources.GetString("textMachineAddr.AccessibleDescription");
			this.textMachineAddr.AccessibleName = resources.GetString("textMachineAddr.AccessibleName");
			this.textMachineAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textMachineAddr.Anchor")));
			this.textMachineAddr.AutoSize = ((bool)(resources.GetObject("textMachineAddr.AutoSize")));
			this.textMachineAddr.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textMachineAddr.BackgroundImage")));
			this.textMachineAddr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textMachineAddr.Dock")));
			this.textMachineAddr.Enabled = ((bool)(resources.GetObject("textMachineAddr.Enabled")));
			this.textMachineAddr.Font = ((System.Drawing.Font)(resources.GetObject("textMachineAddr.Font")));
			this.textMachineAddr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textMachineAddr.ImeMode")));
			this.textMachineAddr.Location = ((System.Drawing.Point)(resources.GetObject("textMachineAddr.Location")));
			this.textMachineAddr.MaxLength = ((int)(resources.GetObject("textMachineAddr.MaxLength")));
			this.textMachineAddr.Multiline = ((bool)(resources.GetObject("textMachineAddr.Multiline")));
			this.textMachineAddr.Name = "textMachineAddr";
			this.textMachineAddr.PasswordChar = ((char)(resources.GetObject("textMachineAddr.PasswordChar")));
			this.textMachineAddr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textMachineAddr.RightToLeft")));
			this.textMachineAddr.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textMachineAddr.ScrollBars")));
			this.textMachineAddr.Size = ((System.Drawing.Size)(resources.GetObject("textMachineAddr.Size")));
			this.textMachineAddr.TabIndex = ((int)(resources.GetObject("textMachineAddr.TabIndex")));
			this.textMachineAddr.Text = resources.GetString("textMachineAddr.Text");
			this.textMachineAddr.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textMachineAddr.TextAlign")));
			this.textMachineAddr.Visible = ((bool)(resources.GetObject("textMachineAddr.Visible")));
			this.textMachineAddr.WordWrap = ((bool)(resources.GetObject("textMachineAddr.WordWrap")));
			this.textMachineAddr.TextChanged += new System.EventHandler(this.textMachineAddr_TextChanged);
			this.textMachineAddr.Leave += new System.EventHandler(this.textMachineAddr_Leave);
			// 
			// ckMachineIndirect
			// 
			this.ckMachineIndirect.AccessibleDescription = resources.GetString("ckMachineIndirect.AccessibleDescription");
			this.ckMachineIndirect.AccessibleName = resources.GetString("ckMachineIndirect.AccessibleName");
			this.ckMachineIndirect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckMachineIndirect.Anchor")));
			this.ckMachineIndirect.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckMachineIndirect.Appearance")));
			this.ckMachineIndirect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckMachineIndirect.BackgroundImage")));
			this.ckMachineIndirect.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckMachineIndirect.CheckAlign")));
			this.ckMachineIndirect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckMachineIndirect.Dock")));
			this.ckMachineIndirect.Enabled = ((bool)(resources.GetObject("ckMachineIndirect.Enabled")));
			this.ckMachineIndirect.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckMachineIndirect.FlatStyle")));
			this.ckMachineIndirect.Font = ((System.Drawing.Font)(resources.GetObject("ckMachineIndirect.Font")));
			this.ckMachineIndirect.Image = ((System.Drawing.Image)(resources.GetObject("ckMachineIndirect.Image")));
			this.ckMachineIndirect.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckMachineIndirect.ImageAlign")));
			this.ckMachineIndirect.ImageIndex = ((int)(resources.GetObject("ckMachineIndirect.ImageIndex")));
			this.ckMachineIndirect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckMachineIndirect.ImeMode")));
			this.ckMachineIndirect.Location = ((System.Drawing.Point)(resources.GetObject("ckMachineIndirect.Location")));
			this.ckMachineIndirect.Name = "ckMachineIndirect";
			this.ckMachineIndirect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckMachineIndirect.RightToLeft")));
			this.ckMachineIndirect.Size = ((System.Drawing.Size)(resources.GetObject("ckMachineIndirect.Size")));
			this.ckMachineIndirect.TabIndex = ((int)(resources.GetObject("ckMachineIndirect.TabIndex")));
			this.ckMachineIndirect.Text = resources.GetString("ckMachineIndirect.Text");
			this.ckMachineIndirect.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckMachineIndirect.TextAlign")));
			this.ckMachineIndirect.Visible = ((bool)(resources.GetObject("ckMachineIndirect.Visible")));
			this.ckMachineIndirect.CheckedChanged += new System.EventHandler(this.ckMachineIndirect_CheckedChanged);
			// 
			// btnOption
			// 
			this.btnOption.AccessibleDescription = resources.GetString("btnOption.AccessibleDescription");
			this.btnOption.AccessibleName = resources.GetString("btnOption.AccessibleName");
			this.btnOption.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOption.Anchor")));
			this.btnOption.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOption.BackgroundImage")));
			this.btnOption.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOption.Dock")));
			this.btnOption.Enabled = ((bool)(resources.GetObject("btnOption.Enabled")));
			this.btnOption.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOption.FlatStyle")));
			this.btnOption.Font = ((System.Drawing.Font)(resources.GetObject("btnOption.Font")));
			this.btnOption.Image = ((System.Drawing.Image)(resources.GetObject("btnOption.Image")));
			this.btnOption.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOption.ImageAlign")));
			this.btnOption.ImageIndex = ((int)(resources.GetObject("btnOption.ImageIndex")));
			this.btnOption.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOption.ImeMode")));
			this.btnOption.Location = ((System.Drawing.Point)(resources.GetObject("btnOption.Location")));
			this.btnOption.Name = "btnOption";
			this.btnOption.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOption.RightToLeft")));
			this.btnOption.Size = ((System.Drawing.Size)(resources.GetObject("btnOption.Size")));
			this.btnOption.TabIndex = ((int)(resources.GetObject("btnOption.TabIndex")));
			this.btnOption.Text = resources.GetString("btnOption.Text");
			this.btnOption.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOption.TextAlign")));
			this.btnOption.Visible = ((bool)(resources.GetObject("btnOption.Visible")));
			this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
			// 
			// ckNAK
			// 
			this.ckNAK.AccessibleDescription = resources.GetString("ckNAK.AccessibleDescription");
			this.ckNAK.AccessibleName = resources.GetString("ckNAK.AccessibleName");
			this.ckNAK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckNAK.Anchor")));
			this.ckNAK.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckNAK.Appearance")));
			this.ckNAK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckNAK.BackgroundImage")));
			this.ckNAK.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckNAK.CheckAlign")));
			this.ckNAK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckNAK.Dock")));
			this.ckNAK.Enabled = ((bool)(resources.GetObject("ckNAK.Enabled")));
			this.ckNAK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckNAK.FlatStyle")));
			this.ckNAK.Font = ((System.Drawing.Font)(resources.GetObject("ckNAK.Font")));
			this.ckNAK.Image = ((System.Drawing.Image)(resources.GetObject("ckNAK.Image")));
			this.ckNAK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckNAK.ImageAlign")));
			this.ckNAK.ImageIndex = ((int)(resources.GetObject("ckNAK.ImageIndex")));
			this.ckNAK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckNAK.ImeMode")));
			this.ckNAK.Location = ((System.Drawing.Point)(resources.GetObject("ckNAK.Location")));
			this.ckNAK.Name = "ckNAK";
			this.ckNAK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckNAK.RightToLeft")));
			this.ckNAK.Size = ((System.Drawing.Size)(resources.GetObject("ckNAK.Size")));
			this.ckNAK.TabIndex = ((int)(resources.GetObject("ckNAK.TabIndex")));
			this.ckNAK.Text = resources.GetString("ckNAK.Text");
			this.ckNAK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckNAK.TextAlign")));
			this.ckNAK.Visible = ((bool)(resources.GetObject("ckNAK.Visible")));
			// 
			// ckACK
			// 
			this.ckACK.AccessibleDescription = resources.GetString("ckACK.AccessibleDescription");
			this.ckACK.AccessibleName = resources.GetString("ckACK.AccessibleName");
			this.ckACK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckACK.Anchor")));
			this.ckACK.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckACK.Appearance")));
			this.ckACK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckACK.BackgroundImage")));
			this.ckACK.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckACK.CheckAlign")));
			this.ckACK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckACK.Dock")));
			this.ckACK.Enabled = ((bool)(resources.GetObject("ckACK.Enabled")));
			this.ckACK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckACK.FlatStyle")));
			this.ckACK.Font = ((System.Drawing.Font)(resources.GetObject("ckACK.Font")));
			this.ckACK.Image = ((System.Drawing.Image)(resources.GetObject("ckACK.Image")));
			this.ckACK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckACK.ImageAlign")));
			this.ckACK.ImageIndex = ((int)(resources.GetObject("ckACK.ImageIndex")));
			this.ckACK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckACK.ImeMode")));
			this.ckACK.Location = ((System.Drawing.Point)(resources.GetObject("ckACK.Location")));
			this.ckACK.Name = "ckACK";
			this.ckACK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckACK.RightToLeft")));
			this.ckACK.Size = ((System.Drawing.Size)(resources.GetObject("ckACK.Size")));
			this.ckACK.TabIndex = ((int)(resources.GetObject("ckACK.TabIndex")));
			this.ckACK.Text = resources.GetString("ckACK.Text");
			this.ckACK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckACK.TextAlign")));
			this.ckACK.Visible = ((bool)(resources.GetObject("ckACK.Visible")));
			// 
			// ckExt
			// 
			this.ckExt.AccessibleDescription = resources.GetString("ckExt.AccessibleDescription");
			this.ckExt.AccessibleName = resources.GetString("ckExt.AccessibleName");
			this.ckExt.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckExt.Anchor")));
			this.ckExt.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckExt.Appearance")));
			this.ckExt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckExt.BackgroundImage")));
			this.ckExt.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckExt.CheckAlign")));
			this.ckExt.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckExt.Dock")));
			this.ckExt.Enabled = ((bool)(resources.GetObject("ckExt.Enabled")));
			this.ckExt.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckExt.FlatStyle")));
			this.ckExt.Font = ((System.Drawing.Font)(resources.GetObject("ckExt.Font")));
			this.ckExt.Image = ((System.Drawing.Image)(resources.GetObject("ckExt.Image")));
			this.ckExt.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckExt.ImageAlign")));
			this.ckExt.ImageIndex = ((int)(resources.GetObject("ckExt.ImageIndex")));
			this.ckExt.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckExt.ImeMode")));
			this.ckExt.Location = ((System.Drawing.Point)(resources.GetObject("ckExt.Location")));
			this.ckExt.Name = "ckExt";
			this.ckExt.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckExt.RightToLeft")));
			this.ckExt.Size = ((System.Drawing.Size)(resources.GetObject("ckExt.Size")));
			this.ckExt.TabIndex = ((int)(resources.GetObject("ckExt.TabIndex")));
			this.ckExt.Text = resources.GetString("ckExt.Text");
			this.ckExt.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckExt.TextAlign")));
			this.ckExt.Visible = ((bool)(resources.GetObject("ckExt.Visible")));
			// 
			// pnTerminator
			// 
			this.pnTerminator.AccessibleDescription = resources.GetString("pnTerminator.AccessibleDescription");
			this.pnTerminator.AccessibleName = resources.GetString("pnTerminator.AccessibleName");
			this.pnTerminator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnTerminator.Anchor")));
			this.pnTerminator.AutoScroll = ((bool)(resources.GetObject("pnTerminator.AutoScroll")));
			this.pnTerminator.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnTerminator.AutoScrollMargin")));
			this.pnTerminator.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnTerminator.AutoScrollMinSize")));
			this.pnTerminator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnTerminator.BackgroundImage")));
			this.pnTerminator.Controls.Add(this.rdCR);
			this.pnTerminator.Controls.Add(this.lbTerminator);
			this.pnTerminator.Controls.Add(this.rdCRLF);
			this.pnTerminator.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnTerminator.Dock")));
			this.pnTerminator.Enabled = ((bool)(resources.GetObject("pnTerminator.Enabled")));
			this.pnTerminator.Font = ((System.Drawing.Font)(resources.GetObject("pnTerminator.Font")));
			this.pnTerminator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnTerminator.ImeMode")));
			this.pnTerminator.Location = ((System.Drawing.Point)(resources.GetObject("pnTerminator.Location")));
			this.pnTerminator.Name = "pnTerminator";
			this.pnTerminator.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnTerminator.RightToLeft")));
			this.pnTerminator.Size = ((System.Drawing.Size)(resources.GetObject("pnTerminator.Size")));
			this.pnTerminator.TabIndex = ((int)(resources.GetObject("pnTerminator.TabIndex")));
			this.pnTerminator.Text = resources.GetString("pnTerminator.Text");
			this.pnTerminator.Visible = ((bool)(resources.GetObject("pnTerminator.Visible")));
			// 
			// rdCR
			// 
			this.rdCR.AccessibleDescription = resources.GetString("rdCR.AccessibleDescription");
			this.rdCR.AccessibleName = resources.GetString("rdCR.AccessibleName");
			this.rdCR.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdCR.Anchor")));
			this.rdCR.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdCR.Appearance")));
			this.rdCR.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdCR.BackgroundImage")));
			this.rdCR.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdCR.CheckAlign")));
			this.rdCR.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdCR.Dock")));
			this.rdCR.Enabled = ((bool)(resources.GetObject("rdCR.Enabled")));
			this.rdCR.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdCR.FlatStyle")));
			this.rdCR.Font = ((System.Drawing.Font)(resources.GetObject("rdCR.Font")));
			this.rdCR.Image = ((System.Drawing.Image)(resources.GetObject("rdCR.Image")));
			this.rdCR.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdCR.ImageAlign")));
			this.rdCR.ImageIndex = ((int)(resources.GetObject("rdCR.ImageIndex")));
			this.rdCR.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdCR.ImeMode")));
			this.rdCR.Location = ((System.Drawing.Point)(resources.GetObject("rdCR.Location")));
			this.rdCR.Name = "rdCR";
			this.rdCR.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdCR.RightToLeft")));
			this.rdCR.Size = ((System.Drawing.Size)(resources.GetObject("rdCR.Size")));
			this.rdCR.TabIndex = ((int)(resources.GetObject("rdCR.TabIndex")));
			this.rdCR.Text = resources.GetString("rdCR.Text");
			this.rdCR.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdCR.TextAlign")));
			this.rdCR.Visible = ((bool)(resources.GetObject("rdCR.Visible")));
			// 
			// lbTerminator
			// 
			this.lbTerminator.AccessibleDescription = resources.GetString("lbTerminator.AccessibleDescription");
			this.lbTerminator.AccessibleName = resources.GetString("lbTerminator.AccessibleName");
			this.lbTerminator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbTerminator.Anchor")));
			this.lbTerminator.AutoSize = ((bool)(resources.GetObject("lbTerminator.AutoSize")));
			this.lbTerminator.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbTerminator.Dock")));
			this.lbTerminator.Enabled = ((bool)(resources.GetObject("lbTerminator.Enabled")));
			this.lbTerminator.Font = ((System.Drawing.Font)(resources.GetObject("lbTerminator.Font")));
			this.lbTerminator.Image = ((System.Drawing.Image)(resources.GetObject("lbTerminator.Image")));
			this.lbTerminator.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTerminator.ImageAlign")));
			this.lbTerminator.ImageIndex = ((int)(resources.GetObject("lbTerminator.ImageIndex")));
			this.lbTerminator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbTerminator.ImeMode")));
			this.lbTerminator.Location = ((System.Drawing.Point)(resources.GetObject("lbTerminator.Location")));
			this.lbTerminator.Name = "lbTerminator";
			this.lbTerminator.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbTerminator.RightToLeft")));
			this.lbTerminator.Size = ((System.Drawing.Size)(resources.GetObject("lbTerminator.Size")));
			this.lbTerminator.TabIndex = ((int)(resources.GetObject("lbTerminator.TabIndex")));
			this.lbTerminator.Text = resources.GetString("lbTerminator.Text");
			this.lbTerminator.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTerminator.TextAlign")));
			this.lbTerminator.Visible = ((bool)(resources.GetObject("lbTerminator.Visible")));
			// 
			// rdCRLF
			// 
			this.rdCRLF.AccessibleDescription = resources.GetString("rdCRLF.AccessibleDescription");
			this.rdCRLF.AccessibleName = resources.GetString("rdCRLF.AccessibleName");
			this.rdCRLF.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdCRLF.Anchor")));
			this.rdCRLF.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdCRLF.Appearance")));
			this.rdCRLF.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdCRLF.BackgroundImage")));
			this.rdCRLF.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdCRLF.CheckAlign")));
			this.rdCRLF.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdCRLF.Dock")));
			this.rdCRLF.Enabled = ((bool)(resources.GetObject("rdCRLF.Enabled")));
			this.rdCRLF.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdCRLF.FlatStyle")));
			this.rdCRLF.Font = ((System.Drawing.Font)(resources.GetObject("rdCRLF.Font")));
			this.rdCRLF.Image = ((System.Drawing.Image)(resources.GetObject("rdCRLF.Image")));
			this.rdCRLF.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdCRLF.ImageAlign")));
			this.rdCRLF.ImageIndex = ((int)(resources.GetObject("rdCRLF.ImageIndex")));
			this.rdCRLF.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdCRLF.ImeMode")));
			this.rdCRLF.Location = ((System.Drawing.Point)(resources.GetObject("rdCRLF.Location")));
			this.rdCRLF.Name = "rdCRLF";
			this.rdCRLF.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdCRLF.RightToLeft")));
			this.rdCRLF.Size = ((System.Drawing.Size)(resources.GetObject("rdCRLF.Size")));
			this.rdCRLF.TabIndex = ((int)(resources.GetObject("rdCRLF.TabIndex")));
			this.rdCRLF.Text = resources.GetString("rdCRLF.Text");
			this.rdCRLF.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdCRLF.TextAlign")));
			this.rdCRLF.Visible = ((bool)(resources.GetObject("rdCRLF.Visible")));
			// 
			// cbCommunication
			// 
			this.cbCommunication.AccessibleDescription = resources.GetString("cbCommunication.AccessibleDescription");
			this.cbCommunication.AccessibleName = resources.GetString("cbCommunication.AccessibleName");
			this.cbCommunication.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbCommunication.Anchor")));
			this.cbCommunication.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbCommunication.BackgroundImage")));
			this.cbCommunication.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbCommunication.Dock")));
			this.cbCommunication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCommunication.Enabled = ((bool)(resources.GetObject("cbCommunication.Enabled")));
			this.cbCommunication.Font = ((System.Drawing.Font)(resources.GetObject("cbCommunication.Font")));
			this.cbCommunication.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbCommunication.ImeMode")));
			this.cbCommunication.IntegralHeight = ((bool)(resources.GetObject("cbCommunication.IntegralHeight")));
			this.cbCommunication.ItemHeight = ((int)(resources.GetObject("cbCommunication.ItemHeight")));
			this.cbCommunication.Items.AddRange(new object[] {
																 resources.GetString("cbCommunication.Items"),
																 resources.GetString("cbCommunication.Items1"),
																 resources.GetString("cbCommunication.Items2"),
																 resources.GetString("cbCommunication.Items3")});
			this.cbCommunication.Location = ((System.Drawing.Point)(resources.GetObject("cbCommunication.Location")));
			this.cbCommunication.MaxDropDownItems = ((int)(resources.GetObject("cbCommunication.MaxDropDownItems")));
			this.cbCommunication.MaxLength = ((int)(resources.GetObject("cbCommunication.MaxLength")));
			this.cbCommunication.Name = "cbCommunication";
			this.cbCommunication.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbCommunication.RightToLeft")));
			this.cbCommunication.Size = ((System.Drawing.Size)(resources.GetObject("cbCommunication.Size")));
			this.cbCommunication.TabIndex = ((int)(resources.GetObject("cbCommunication.TabIndex")));
			this.cbCommunication.Text = resources.GetString("cbCommunication.Text");
			this.cbCommunication.Visible = ((bool)(resources.GetObject("cbCommunication.Visible")));
			this.cbCommunication.SelectedIndexChanged += new System.EventHandler(this.cbCommunication_SelectedIndexChanged);
			// 
			// lbCommunication
			// 
			this.lbCommunication.AccessibleDescription = resources.GetString("lbCommunication.AccessibleDescription");
			this.lbCommunication.AccessibleName = resources.GetString("lbCommunication.AccessibleName");
			this.lbCommunication.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbCommunication.Anchor")));
			this.lbCommunication.AutoSize = ((bool)(resources.GetObject("lbCommunication.AutoSize")));
			this.lbCommunication.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbCommunication.Dock")));
			this.lbCommunication.Enabled = ((bool)(resources.GetObject("lbCommunication.Enabled")));
			this.lbCommunication.Font = ((System.Drawing.Font)(resources.GetObject("lbCommunication.Font")));
			this.lbCommunication.Image = ((System.Drawing.Image)(resources.GetObject("lbCommunication.Image")));
			this.lbCommunication.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbCommunication.ImageAlign")));
			this.lbCommunication.ImageIndex = ((int)(resources.GetObject("lbCommunication.ImageIndex")));
			this.lbCommunication.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbCommunication.ImeMode")));
			this.lbCommunication.Location = ((System.Drawing.Point)(resources.GetObject("lbCommunication.Location")));
			this.lbCommunication.Name = "lbCommunication";
			this.lbCommunication.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbCommunication.RightToLeft")));
			this.lbCommunication.Size = ((System.Drawing.Size)(resources.GetObject("lbCommunication.Size")));
			this.lbCommunication.TabIndex = ((int)(resources.GetObject("lbCommunication.TabIndex")));
			this.lbCommunication.Text = resources.GetString("lbCommunication.Text");
			this.lbCommunication.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbCommunication.TextAlign")));
			this.lbCommunication.Visible = ((bool)(resources.GetObject("lbCommunication.Visible")));
			// 
			// udStationSub
			// 
			this.udStationSub.AccessibleDescription = resources.GetString("udStationSub.AccessibleDescription");
			this.udStationSub.AccessibleName = resources.GetString("udStationSub.AccessibleName");
			this.udStationSub.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udStationSub.Anchor")));
			this.udStationSub.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udStationSub.Dock")));
			this.udStationSub.Enabled = ((bool)(resources.GetObject("udStationSub.Enabled")));
			this.udStationSub.Font = ((System.Drawing.Font)(resources.GetObject("udStationSub.Font")));
			this.udStationSub.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udStationSub.ImeMode")));
			this.udStationSub.Location = ((System.Drawing.Point)(resources.GetObject("udStationSub.Location")));
			this.udStationSub.Name = "udStationSub";
			this.udStationSub.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udStationSub.RightToLeft")));
			this.udStationSub.Size = ((System.Drawing.Size)(resources.GetObject("udStationSub.Size")));
			this.udStationSub.TabIndex = ((int)(resources.GetObject("udStationSub.TabIndex")));
			this.udStationSub.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udStationSub.TextAlign")));
			this.udStationSub.ThousandsSeparator = ((bool)(resources.GetObject("udStationSub.ThousandsSeparator")));
			this.udStationSub.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udStationSub.UpDownAlign")));
			this.udStationSub.Visible = ((bool)(resources.GetObject("udStationSub.Visible")));
			// 
			// lbStationSub
			// 
			this.lbStationSub.AccessibleDescription = resources.GetString("lbStationSub.AccessibleDescription");
			this.lbStationSub.AccessibleName = resources.GetString("lbStationSub.AccessibleName");
			this.lbStationSub.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbStationSub.Anchor")));
			this.lbStationSub.AutoSize = ((bool)(resources.GetObject("lbStationSub.AutoSize")));
			this.lbStationSub.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbStationSub.Dock")));
			this.lbStationSub.Enabled = ((bool)(resources.GetObject("lbStationSub.Enabled")));
			this.lbStationSub.Font = ((System.Drawing.Font)(resources.GetObject("lbStationSub.Font")));
			this.lbStationSub.Image = ((System.Drawing.Image)(resources.GetObject("lbStationSub.Image")));
			this.lbStationSub.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStationSub.ImageAlign")));
			this.lbStationSub.ImageIndex = ((int)(resources.GetObject("lbStationSub.ImageIndex")));
			this.lbStationSub.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbStationSub.ImeMode")));
			this.lbStationSub.Location = ((System.Drawing.Point)(resources.GetObject("lbStationSub.Location")));
			this.lbStationSub.Name = "lbStationSub";
			this.lbStationSub.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbStationSub.RightToLeft")));
			this.lbStationSub.Size = ((System.Drawing.Size)(resources.GetObject("lbStationSub.Size")));
			this.lbStationSub.TabIndex = ((int)(resources.GetObject("lbStationSub.TabIndex")));
			this.lbStationSub.Text = resources.GetString("lbStationSub.Text");
			this.lbStationSub.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStationSub.TextAlign")));
			this.lbStationSub.Visible = ((bool)(resources.GetObject("lbStationSub.Visible")));
			// 
			// udTxTimeout
			// 
			this.udTxTimeout.AccessibleDescription = resources.GetString("udTxTimeout.AccessibleDescription");
			this.udTxTimeout.AccessibleName = resources.GetString("udTxTimeout.AccessibleName");
			this.udTxTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udTxTimeout.Anchor")));
			this.udTxTimeout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udTxTimeout.Dock")));
			this.udTxTimeout.Enabled = ((bool)(resources.GetObject("udTxTimeout.Enabled")));
			this.udTxTimeout.Font = ((System.Drawing.Font)(resources.GetObject("udTxTimeout.Font")));
			this.udTxTimeout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udTxTimeout.ImeMode")));
			this.udTxTimeout.Location = ((System.Drawing.Point)(resources.GetObject("udTxTimeout.Location")));
			this.udTxTimeout.Maximum = new System.Decimal(new int[] {
																		255,
																		0,
																		0,
																		0});
			this.udTxTimeout.Name = "udTxTimeout";
			this.udTxTimeout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udTxTimeout.RightToLeft")));
			this.udTxTimeout.Size = ((System.Drawing.Size)(resources.GetObject("udTxTimeout.Size")));
			this.udTxTimeout.TabIndex = ((int)(resources.GetObject("udTxTimeout.TabIndex")));
			this.udTxTimeout.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udTxTimeout.TextAlign")));
			this.udTxTimeout.ThousandsSeparator = ((bool)(resources.GetObject("udTxTimeout.ThousandsSeparator")));
			this.udTxTimeout.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udTxTimeout.UpDownAlign")));
			this.udTxTimeout.Value = new decimal(new int[] {
															   1,
															   0,
															   0,
															   0});
			this.udTxTimeout.Visible = ((bool)(resources.GetObject("udTxTimeout.Visible")));
			// 
			// lbTxTimeout2
			// 
			this.lbTxTimeout2.AccessibleDescription = resources.GetString("lbTxTimeout2.AccessibleDescription");
			this.lbTxTimeout2.AccessibleName = resources.GetString("lbTxTimeout2.AccessibleName");
			this.lbTxTimeout2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbTxTimeout2.Anchor")));
			this.lbTxTimeout2.AutoSize = ((bool)(resources.GetObject("lbTxTimeout2.AutoSize")));
			this.lbTxTimeout2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbTxTimeout2.Dock")));
			this.lbTxTimeout2.Enabled = ((bool)(resources.GetObject("lbTxTimeout2.Enabled")));
			this.lbTxTimeout2.Font = ((System.Drawing.Font)(resources.GetObject("lbTxTimeout2.Font")));
			this.lbTxTimeout2.Image = ((System.Drawing.Image)(resources.GetObject("lbTxTimeout2.Image")));
			this.lbTxTimeout2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTxTimeout2.ImageAlign")));
			this.lbTxTimeout2.ImageIndex = ((int)(resources.GetObject("lbTxTimeout2.ImageIndex")));
			this.lbTxTimeout2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbTxTimeout2.ImeMode")));
			this.lbTxTimeout2.Location = ((System.Drawing.Point)(resources.GetObject("lbTxTimeout2.Location")));
			this.lbTxTimeout2.Name = "lbTxTimeout2";
			this.lbTxTimeout2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbTxTimeout2.RightToLeft")));
			this.lbTxTimeout2.Size = ((System.Drawing.Size)(resources.GetObject("lbTxTimeout2.Size")));
			this.lbTxTimeout2.TabIndex = ((int)(resources.GetObject("lbTxTimeout2.TabIndex")));
			this.lbTxTimeout2.Text = resources.GetString("lbTxTimeout2.Text");
			this.lbTxTimeout2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTxTimeout2.TextAlign")));
			this.lbTxTimeout2.Visible = ((bool)(resources.GetObject("lbTxTimeout2.Visible")));
			// 
			// lbTxTimeout
			// 
			this.lbTxTimeout.AccessibleDescription = resources.GetString("lbTxTimeout.AccessibleDescription");
			this.lbTxTimeout.AccessibleName = resources.GetString("lbTxTimeout.AccessibleName");
			this.lbTxTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbTxTimeout.Anchor")));
			this.lbTxTimeout.AutoSize = ((bool)(resources.GetObject("lbTxTimeout.AutoSize")));
			this.lbTxTimeout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbTxTimeout.Dock")));
			this.lbTxTimeout.Enabled = ((bool)(resources.GetObject("lbTxTimeout.Enabled")));
			this.lbTxTimeout.Font = ((System.Drawing.Font)(resources.GetObject("lbTxTimeout.Font")));
			this.lbTxTimeout.Image = ((System.Drawing.Image)(resources.GetObject("lbTxTimeout.Image")));
			this.lbTxTimeout.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTxTimeout.ImageAlign")));
			this.lbTxTimeout.ImageIndex = ((int)(resources.GetObject("lbTxTimeout.ImageIndex")));
			this.lbTxTimeout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbTxTimeout.ImeMode")));
			this.lbTxTimeout.Location = ((System.Drawing.Point)(resources.GetObject("lbTxTimeout.Location")));
			this.lbTxTimeout.Name = "lbTxTimeout";
			this.lbTxTimeout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbTxTimeout.RightToLeft")));
			this.lbTxTimeout.Size = ((System.Drawing.Size)(resources.GetObject("lbTxTimeout.Size")));
			this.lbTxTimeout.TabIndex = ((int)(resources.GetObject("lbTxTimeout.TabIndex")));
			this.lbTxTimeout.Text = resources.GetString("lbTxTimeout.Text");
			this.lbTxTimeout.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTxTimeout.TextAlign")));
			this.lbTxTimeout.Visible = ((bool)(resources.GetObject("lbTxTimeout.Visible")));
			// 
			// pnTxTimeout
			// 
			this.pnTxTimeout.AccessibleDescription = resources.GetString("pnTxTimeout.AccessibleDescription");
			this.pnTxTimeout.AccessibleName = resources.GetString("pnTxTimeout.AccessibleName");
			this.pnTxTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnTxTimeout.Anchor")));
			this.pnTxTimeout.AutoScroll = ((bool)(resources.GetObject("pnTxTimeout.AutoScroll")));
			this.pnTxTimeout.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnTxTimeout.AutoScrollMargin")));
			this.pnTxTimeout.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnTxTimeout.AutoScrollMinSize")));
			this.pnTxTimeout.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnTxTimeout.BackgroundImage")));
			this.pnTxTimeout.Controls.Add(this.udTxTimeout);
			this.pnTxTimeout.Controls.Add(this.lbTxTimeout2);
			this.pnTxTimeout.Controls.Add(this.lbTxTimeout);
			this.pnTxTimeout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnTxTimeout.Dock")));
			this.pnTxTimeout.Enabled = ((bool)(resources.GetObject("pnTxTimeout.Enabled")));
			this.pnTxTimeout.Font = ((System.Drawing.Font)(resources.GetObject("pnTxTimeout.Font")));
			this.pnTxTimeout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnTxTimeout.ImeMode")));
			this.pnTxTimeout.Location = ((System.Drawing.Point)(resources.GetObject("pnTxTimeout.Location")));
			this.pnTxTimeout.Name = "pnTxTimeout";
			this.pnTxTimeout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnTxTimeout.RightToLeft")));
			this.pnTxTimeout.Size = ((System.Drawing.Size)(resources.GetObject("pnTxTimeout.Size")));
			this.pnTxTimeout.TabIndex = ((int)(resources.GetObject("pnTxTimeout.TabIndex")));
			this.pnTxTimeout.Text = resources.GetString("pnTxTimeout.Text");
			this.pnTxTimeout.Visible = ((bool)(resources.GetObject("pnTxTimeout.Visible")));
			// 
			// btnUserOption
			// 
			this.btnUserOption.AccessibleDescription = resources.GetString("btnUserOption.AccessibleDescription");
			this.btnUserOption.AccessibleName = resources.GetString("btnUserOption.AccessibleName");
			this.btnUserOption.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnUserOption.Anchor")));
			this.btnUserOption.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUserOption.BackgroundImage")));
			this.btnUserOption.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnUserOption.Dock")));
			this.btnUserOption.Enabled = ((bool)(resources.GetObject("btnUserOption.Enabled")));
			this.btnUserOption.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnUserOption.FlatStyle")));
			this.btnUserOption.Font = ((System.Drawing.Font)(resources.GetObject("btnUserOption.Font")));
			this.btnUserOption.Image = ((System.Drawing.Image)(resources.GetObject("btnUserOption.Image")));
			this.btnUserOption.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnUserOption.ImageAlign")));
			this.btnUserOption.ImageIndex = ((int)(resources.GetObject("btnUserOption.ImageIndex")));
			this.btnUserOption.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnUserOption.ImeMode")));
			this.btnUserOption.Location = ((System.Drawing.Point)(resources.GetObject("btnUserOption.Location")));
			this.btnUserOption.Name = "btnUserOption";
			this.btnUserOption.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnUserOption.RightToLeft")));
			this.btnUserOption.Size = ((System.Drawing.Size)(resources.GetObject("btnUserOption.Size")));
			this.btnUserOption.TabIndex = ((int)(resources.GetObject("btnUserOption.TabIndex")));
			this.btnUserOption.Text = resources.GetString("btnUserOption.Text");
			this.btnUserOption.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnUserOption.TextAlign")));
			this.btnUserOption.Visible = ((bool)(resources.GetObject("btnUserOption.Visible")));
			this.btnUserOption.Click += new System.EventHandler(this.btnUserOption_Click);
			// 
			// PortSIOControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.pnTxTimeout);
			this.Controls.Add(this.gpExtentionMode);
			this.Controls.Add(this.pnProtocol);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PortSIOControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Load += new System.EventHandler(this.PortSIOControl_Load);
			this.Controls.SetChildIndex(this.pnProtocol, 0);
			this.Controls.SetChildIndex(this.gpExtentionMode, 0);
			this.Controls.SetChildIndex(this.pnTxTimeout, 0);
			this.pnProtocol.ResumeLayout(false);
			this.gpExtentionMode.ResumeLayout(false);
			this.pnTerminator.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.udStationSub)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udTxTimeout)).EndInit();
			this.pnTxTimeout.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		//------------------------------------------------------------------
		//	function		: DoDataExchange
		//	arguments		: bSave	- true = Save, false = Load
		//	semantics		: データの転送を行います
		//	language		: C#
		//------------------------------------------------------------------
		public override uint DoDataExchange(bool bSave)
		{
			// 局番アドレスの書式チェック
			if( bSave && !CheckMachineAddress() )
			{
				ControlIndirectAddress();	//	局番間接指定の設定があるかもしれないので、再描画
				// Returns before any exchange, so a failed address check stores nothing;
				// 0xFFFFFFFF tells the caller the save failed, and 0 means success.
				return (0xFFFFFFFF);
			}

			//------------------------------------------------------------------
			//	Read to PLC
			//------------------------------------------------------------------
			base.DoDataExchange(bSave);
			//	送信後アイドル線状態時間
			DDX_Text(bSave, udTxTimeout,	"[sio]," + TELRINIA_SIO_TXTIMEOUT);
			//	モード
			DDX_Radio(bSave, rdCompatibility,	"[sio]," + TELRINIA_SIO_MODE, "0");
			// Both radios share one key, so "0" is compatibility mode and "1" is extension mode.
			DDX_Radio(bSave, rdExtension,		"[sio]," + TELRINIA_SIO_MODE, "1");
			//	局番
			DDX_Text(bSave,  udStationSub, 		"[sio]," + TELRINIA_SIO_MACHINE_NO);

			//	局番の間接指定
			DDX_Check(bSave, ckMachineIndirect, "[sio]," + TELRINIA_SIO_MACHINE_INDIRECT);
			//	局番のアドレス
			DDX_Text(bSave,  textMachineAddr, 	"[sio]," + TELRINIA_SIO_MACHINE_ADDRESS);

			//	通信形式と終端記号
			DDX_Combo(bSave, cbCommunication, 	"[sio]," + TELRINIA_SIO_COMMU_TYPE,
				new string[]{ "0" , "1", "2", "3"});
			// The terminator key stores "0" for CR+LF and "1" for CR.
			DDX_Radio(bSave, rdCRLF, 			"[sio]," + TELRINIA_SIO_TERMINATOR, "0");
			DDX_Radio(bSave, rdCR,	 			"[sio]," + TELRINIA_SIO_TERMINATOR, "1");

			//	SIO　情報
			DDX_Check(bSave, ckExt,				"[sio]," + TELRINIA_SIO_CHECKSUM);
			DDX_Check(bSave, ckACK,				"[sio]," + TELRINIA_SIO_ACK);
			DDX_Check(bSave, ckNAK,				"[sio]," + TELRINIA_SIO_NAK);

			//api read write
			try
			{
				// The language and special-control values have no bound control and go straight
				// through m_api; if a loaded string is missing or not numeric, the catch skips the
				// rest, including the summary lines.
				if (bSave)
				{
					m_api[		"[sio]," + TELRINIA_SIO_STRLANG]				= this.m_iStrLang.ToString();
					// Zero-pads to five digits, so a value of 1 is stored as "00001".
					m_api[		"[sio]," + TELRINIA_SIO_SPECIAL_CONTROL]		= this.m_usSpecialControl.ToString("d05");
				}
				else
				{
					m_iStrLang			= Convert.ToInt16 (((string)this.m_api[		"[sio]," + TELRINIA_SIO_STRLANG]).ToString());
					m_usSpecialControl	= Convert.ToUInt16(((string)this.m_api[		"[sio]," + TELRINIA_SIO_SPECIAL_CONTROL]).ToString());

					//	設定内容をサマリ用の情報に付加
					if (m_IsSummary && rdExtension.Checked && cbCommunication.SelectedIndex == (int)EN_COMMU_TYPE.EN_COMMU_TYPE_1_N_BIN)
					{
						// ダブルコードを使用しない場合
						if (0 != (this.m_usSpecialControl & TELRINIA_SPECIAL_CONTROL_BIT_DOUBLECODE))
						{
							// A summary line is added only in summary mode with extension mode and
							// Binary 1:n selected. It reads "No" when bit 0x0001 is set, "Yes"
							// when the bit is clear and the option button is enabled, and nothing
							// otherwise.
							AddSummary(this.m_TitleTbl["[sio]," + TELRINIA_SIO_SPECIAL_CONTROL].ToString(),  "No");
						}
						// ボタンが表示されている場合
						else if (this.m_bUserOptionDisplay)
						{
							AddSummary(this.m_TitleTbl["[sio]," + TELRINIA_SIO_SPECIAL_CONTROL].ToString(),  "Yes");
						}
					}
				}
			}
			catch{};

			return (0);
		}

		//------------------------------------------------------------------
		//	function		: AddSummary
		//	arguments		: 
		//	semantics		: サマリ用のメッセージを追加提供します
		//	language		: C#
		//------------------------------------------------------------------
		public override void AddSummary(string strTitle, string strValue)
		{
			//------------------------------------------
			// 表示するデータのふるい分け
			//------------------------------------------
			if (!rdExtension.Checked)
			{
				//	局番・局番のアドレス・通信形式・終端記号
				if (strTitle == "[sio]," + TELRINIA_SIO_MACHINE_NO
				 || strTitle == ckMachineIndirect.Text
				 || strTitle == "[sio]," + TELRINIA_SIO_MACHINE_ADDRESS
				 || strTitle == "[sio]," + TELRINIA_SIO_COMMU_TYPE
				 || strTitle == "[sio]," + TELRINIA_SIO_TERMINATOR
				 || strTitle == ckExt.Text
				 || strTitle == ckACK.Text
				 || strTitle == ckNAK.Text)
				{
					// In compatibility mode, extension-only items are dropped. Titles are compared
					// both with "[sio]," keys and with checkbox captions.
					return;
				}
			}
			else
			{
				//	終端記号
				if (
					!pnTerminator.Enabled && strTitle == "[sio]," + TELRINIA_SIO_TERMINATOR
				)
				{
					// In extension mode the terminator line is dropped when the terminator panel
					// is disabled, which happens for the binary types.
					return;
				}
			}
			// Whatever the filters keep is passed on to the base summary.
			base.AddSummary(strTitle, strValue);
		}

		//------------------------------------------------------------------
		//	callback function
		//------------------------------------------------------------------
		private void PortSIOControl_Load(object sender, System.EventArgs e)
		{
			// Applies the enable state for whichever mode the loaded data selected.
			ControlModeSetting(rdExtension.Checked);
		}

		private void rdExtension_CheckedChanged(object sender, System.EventArgs e)
		{
			// Passes a fixed value instead of reading Checked; a mode switch raises CheckedChanged
			// on both radios.
			ControlModeSetting(true);
		}

		private void rdCompatibility_CheckedChanged(object sender, System.EventArgs e)
		{
			ControlModeSetting(false);
		}

		private void cbCommunication_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ControlWithCommunicationType();
		}

		private void ckMachineIndirect_CheckedChanged(object sender, System.EventArgs e)
		{
			ControlIndirectAddress();
		}

		private void textMachineAddr_TextChanged(object sender, System.EventArgs e)
		{
		}

		private void textMachineAddr_Leave(object sender, System.EventArgs e)
		{
			// Checks the address when focus leaves the box and replaces a bad entry.
			ControlMachineAddress();
		}

		//------------------------------------------------------------------
		//	function		: ControlModeSetting
		//	arguments		: true		- extentionモード
		//					: false		- compatibilityモード
		//	semantics		: extentionモードにおけるコントロール表示・非表示
		//	language		: C#
		//------------------------------------------------------------------
		private void ControlModeSetting(bool bExtension)
		{
			//------------------------------------------------------------------
			//	Extentionモードの場合の有効コントロールを設定
			//------------------------------------------------------------------
			// Extentionの設定GroupBoxを使用可にするか
			gpExtentionMode.Enabled				= bExtension;

			//	Extention用コントロールを通信形式・終端記号・間接・フル指定が使用可能かどうかを設定
			ControlWithCommunicationType();
			// The order matters: the group's Enabled is set first because
			// ControlWithCommunicationType reads it.
			ControlIndirectAddress();
		}

		//------------------------------------------------------------------
		//	function		: ControlWithCommunicationType
		//	arguments		:
		//	semantics		: 通信形式に応じたコントロール表示・非表示
		//	language		: C#
		//------------------------------------------------------------------
		private void ControlWithCommunicationType()
		{
			// Looked up by name among the base controls; the binary branch below also reaches
			// rdFlowNone the same way.
			RadioButton rdFlowXONXOFF =	(RadioButton)ControlGet("rdFlowXONXOFF");

			// An index of -1 (no selection) matches no case and leaves the terminator and
			// flow-control states unchanged.
			switch ((EN_COMMU_TYPE)cbCommunication.SelectedIndex)
			{
			case EN_COMMU_TYPE.EN_COMMU_TYPE_1_1_ASCII:
			case EN_COMMU_TYPE.EN_COMMU_TYPE_1_N_ASCII:
				pnTerminator.Enabled				= true;
				rdFlowXONXOFF.Enabled				= true;
				break;

			case EN_COMMU_TYPE.EN_COMMU_TYPE_1_1_BIN:
			case EN_COMMU_TYPE.EN_COMMU_TYPE_1_N_BIN:
				pnTerminator.Enabled				= false;
				// For binary types, XON/XOFF stays usable only while the extension group is
				// disabled, that is, in compatibility mode. If it was selected when it becomes
				// disabled, the selection moves to rdFlowNone.
				rdFlowXONXOFF.Enabled				= !gpExtentionMode.Enabled;

				//	他の端末ＩＤで使用されている場合ここでＯＮにできないのだが
				if (!rdFlowXONXOFF.Enabled && rdFlowXONXOFF.Checked)
				{
					((RadioButton)ControlGet("rdFlowNone")).Checked		= true;
				}
				break;
			}

			//----------------------------------------------------------
			//	Binary 1:n の場合、ユーザオプションボタンを追加する
			//----------------------------------------------------------
			if (cbCommunication.SelectedIndex == (int)EN_COMMU_TYPE.EN_COMMU_TYPE_1_N_BIN)
			{
				// 制御ボタンを表示
				if (this.m_bUserOptionDisplay)
				{
					// The button is shown only for Binary 1:n and only when the option file
					// enables it; its Enabled state follows the group.
					btnUserOption.Visible = true;
				}
				// 制御ボタンを表示しない
				else
				{
					btnUserOption.Visible = false;
				}
				btnUserOption.Enabled = gpExtentionMode.Enabled;
			}
			else
			{
				// 制御ボタンを表示しない
				btnUserOption.Visible = false;
			}
		}

		//------------------------------------------------------------------
		//	function		: ControlIndirectAddress
		//	arguments		:
		//	semantics		: 間接／フル指定表示・非表示
		//	language		: C#
		//------------------------------------------------------------------
		private void ControlIndirectAddress()
		{
			// The address box and its "..." button depend only on the checkbox. Children of a
			// disabled GroupBox are still unusable in compatibility mode.
			bool	bMachIndirect	= ckMachineIndirect.Checked;
			textMachineAddr.Enabled	= bMachIndirect;
			btnMachineAddr.Enabled	= bMachIndirect;
		}

		//------------------------------------------------------------------
		//	function		: ControlMachineAddress
		//	arguments		:
		//	semantics		: 間接／フル指定値をチェック
		//	language		: C#
		//------------------------------------------------------------------
		private void ControlMachineAddress()
		{
			//	問題なし
			if (CheckMachineAddress())
			{
				return;
			}

			//	Convertすら出来ない値
			string strCmpStation	= ((string)m_api["[sio]," + TELRINIA_SIO_MACHINE_ADDRESS]).ToString();
			// Falls back to the address held in m_api when it is at most 32 characters and
			// survives a round trip through StringToDeviceItem and DeviceItemToString. Otherwise
			// it uses the fixed default below.
			byte[] btDeviceItem = null;
			if(strCmpStation.Length <= 32 && m_api.StringToDeviceItem(0, strCmpStation, ref btDeviceItem, false) == ERRDrv.SUCCESS && m_api.DeviceItemToString(0, btDeviceItem, ref strCmpStation, false) == ERRDrv.SUCCESS)
			{
			}
			else
			{
				strCmpStation	= "0020";
			}

			//	書き戻し
			textMachineAddr.Text	= strCmpStation;

			//	ユーザに知らせる
			try
			{
				// Shows the range message and selects the restored text for re-entry; any
				// exception from these UI calls is swallowed.
				this.ShowRangeError(
					"0000 - 9999");

				textMachineAddr.Focus();
				textMachineAddr.SelectAll();
			}
			catch{};

			return;
		}
		//--------------------------------------------
		//	表示可能な文字かどうかをチェック
		//--------------------------------------------
		private bool CheckMachineAddress()
		{
			string strCmpStation	= textMachineAddr.Text;

			byte[] btDeviceItem = null;

			// Valid means at most 32 characters and a successful round trip through both
			// conversions. The normalized round-trip string then replaces the typed text, so a
			// save stores that form.
			if (	strCmpStation.Length <= 32
				&&	m_api.StringToDeviceItem(0, strCmpStation, ref btDeviceItem, false) == ERRDrv.SUCCESS
				&&	m_api.DeviceItemToString(0, btDeviceItem, ref strCmpStation, false) == ERRDrv.SUCCESS)
			{
				// Output to original
				textMachineAddr.Text	= strCmpStation;

				return (true);
			}

			return (false);
		}


		//------------------------------------------------------------------
		//	function		: ControlUserOptionDisplay
		//	semantics		: ユーザオプション設定ボタンの表示・非表示
		//	language		: C#
		//------------------------------------------------------------------
		private void ControlUserOptionDisplay()
		{
			string strFilePath;

			// 初期化(ボタン非表示)
			this.m_bUserOptionDisplay	= false;

			// DLLディレクトリの取得
			Assembly assm			= Assembly.GetAssembly(this.GetType());
			// The option file is TELRINIA.opt in the same directory as the assembly that defines
			// this control.
			strFilePath				= assm.Location;
			strFilePath				= System.IO.Path.GetDirectoryName(strFilePath) + System.IO.Path.DirectorySeparatorChar;

			// オプションファイルのセット
			strFilePath			+= "TELRINIA.opt";

			// オプションファイルが存在するか
			if (!System.IO.File.Exists(strFilePath))
			{
				// ボタン非表示
				this.m_bUserOptionDisplay	= false;

				return;
			}

			// SIO通信の特殊設定
			uint		dwCtrl	= GetPrivateProfileInt("SIO_COMMUNICATION", "NoDoubleControl", 0, strFilePath);
			// GetPrivateProfileInt returns 0 for a missing key, so the button is shown only when
			// NoDoubleControl in SIO_COMMUNICATION is exactly 1.
			this.m_bUserOptionDisplay	= (dwCtrl == 1);
		}

		//------------------------------------------------------------------
		//	function		: btnOption_Click
		//	arguments		: 
		//	semantics		: オプションボタンが押された時の処理
		//	language		: C#
		//------------------------------------------------------------------
		private void btnOption_Click(object sender, System.EventArgs e)
		{
			// The chosen language is kept in memory only on OK and reaches m_api at the next
			// DoDataExchange(true).
			FrmOption	frmOption	= new FrmOption();
			// 初期化
			frmOption.LanguageSetting	= this.m_iStrLang;

			// ModalDialogの表示
			if (frmOption.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				this.m_iStrLang			= frmOption.LanguageSetting;
			}
			frmOption.Dispose();
		}


		//------------------------------------------------------------------
		//	function		: btnMachineAddr_Click
		//	arguments		: 
		//	semantics		: "..."ボタンが押された時の処理
		//	language		: C#
		//------------------------------------------------------------------
		private void btnMachineAddr_Click(object sender, System.EventArgs e)
		{
			// The dialog starts from the current text and uses m_api. A returned address is not
			// checked here; CheckMachineAddress runs on leaving the box or on save.
			TELRINIA_AddressInput frm = new TELRINIA_AddressInput(textMachineAddr.Text, m_api);
			frm.ParentControl = this;
			if (frm.ShowDialog() == DialogResult.OK)
			{
				this.textMachineAddr.Text	= frm.strAddress;
			}
			frm.Dispose();
		}

		//------------------------------------------------------------------
		//	function		: btnUserOption_Click
		//	arguments		: 
		//	semantics		: ユーザオプションボタンが押された時の処理
		//	language		: C#
		//------------------------------------------------------------------
		private void btnUserOption_Click(object sender, System.EventArgs e)
		{
			FrmUserOption	frm					= new FrmUserOption();
			ushort			usSpecialControl	= 0;

			// 初期化
			frm.NoDoubleControl				= ((this.m_usSpecialControl &  TELRINIA_SPECIAL_CONTROL_BIT_DOUBLECODE) == 0);

			// The dialog is owned by the containing form. Only bit 0x0001 changes: 0x0003 becomes
			// 0x0002 when NoDoubleControl is true and stays 0x0003 when it is false. Cancel leaves
			// the value untouched.
			if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				usSpecialControl	= TELRINIA_SPECIAL_CONTROL_BIT_DOUBLECODE;

				if (frm.NoDoubleControl)
				{
					this.m_usSpecialControl	&= ((ushort)~usSpecialControl);
				}
				else
				{
					this.m_usSpecialControl	|= usSpecialControl;
				}
			}
			frm.Dispose();
		}
	}
}
