/*
 * Edits the TELRINIA driver's LAN port settings: the base page's fields plus a message language
 * and 16 TCP and 32 UDP connection entries held in memory. DoDataExchange(false) fills these
 * fields from m_api keys under "[lan],", and DoDataExchange(true) writes them back, each after the
 * base class exchanges its own values. The option button hands the current values to FrmOption_E
 * and takes them back only when that dialog returns OK. Nothing reaches m_api until the next save.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace BradeVel.Drivers.TELRINIA
{
	public class PortLANControl : BradeVel.BaseClasses.EditDriver.PortLANControl
	{
		//----------------------------------------------------------------------------------
		//	定数
		//----------------------------------------------------------------------------------
		private const int		TELRINIA_LAN_TCP_MAX		= 16;					// TCP接続の数
		/// <summary>
		/// These two sizes set the array lengths and the key slots exchanged. Slots tcp0 to tcp15
		/// and udp0 to udp31 are all written and read, whatever the stored count says.
		/// </summary>
		private const int		TELRINIA_LAN_UDP_MAX		= 32;					// UDP接続の数

		private const string	TELRINIA_LAN_STRLANG		= "strlang";			// メッセージの言語
		private const string	TELRINIA_LAN_TCP_LIMIT		= "tcplimit";			// TCP 接続機器を限定する
		private const string	TELRINIA_LAN_TCP_COUNT		= "tcpcount";			// TCP 接続数
		private const string	TELRINIA_LAN_TCP			= "tcp";				// TCP 接続 ("tcp0" - "tcp15")
		private const string	TELRINIA_LAN_UDP_LIMIT		= "udplimit";			// UDP 接続機器を限定する
		private const string	TELRINIA_LAN_UDP_COUNT		= "udpcount";			// UDP 接続数
		private const string	TELRINIA_LAN_UDP			= "udp";				// UDP 接続 ("udp0" - "udp31")

		//------------------------------------------------------------------
		//	オプションボタン (言語・TCP接続・UDP接続)
		//------------------------------------------------------------------
		private System.Windows.Forms.Button btnOption;

		private System.ComponentModel.Container components = null;

		//------------------------------------------------------------------
		//	内部情報
		//------------------------------------------------------------------
		private short					m_iStrLang;
		private TELRINIA_TcpInfo		m_stTcpInfo;
		private TELRINIA_UdpInfo		m_stUdpInfo;

		public PortLANControl()
			: base()
		{
			//------------------------------------------------------------------
			// This call is required by the Windows.Forms Designer.
			//------------------------------------------------------------------
			InitializeComponent();

			//------------------------------------------------------------------
			//	init
			//------------------------------------------------------------------
			// The option dialog copies from arrays of 16 and 32 entries.
			m_stTcpInfo.stConInfo		= new TELRINIA_ConnectInfoTcp[TELRINIA_LAN_TCP_MAX];
			m_stTcpInfo.usConCount		= 1;
			m_stUdpInfo.stConInfo		= new TELRINIA_ConnectInfoUdp[TELRINIA_LAN_UDP_MAX];
			m_stUdpInfo.usConCount		= 1;
			for (int i = 0; i < TELRINIA_LAN_UDP_MAX; i++)
			{
				// UDP has no unused IP address: the dialog checks the stored one as it is.
				m_stUdpInfo.stConInfo[i].strIpAddress	= "0.0.0.0";
			}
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortLANControl));
			this.btnOption = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnOption
			// 
			this.btnOption.AccessibleDescription = resources.GetString("btnOption.AccessibleDescription");
			this.btnOption.AccessibleName = resources.GetString("btnOption.AccessibleName");
			this.btnOption.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOption.Anchor")));
			this.btnOption.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOption.Dock")));
			this.btnOption.Enabled = ((bool)(resources.GetObject("btnOption.Enabled")));
			this.btnOption.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOption.FlatStyle")));
			this.btnOption.Font = ((System.Drawing.Font)(resources.GetObject("btnOption.Font")));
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
			// PortLANControl
			// 
			this.Controls.Add(this.btnOption);
			this.Name = "PortLANControl";
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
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
			//------------------------------------------------------------------
			//	LAN 基本設定
			//------------------------------------------------------------------
			base.DoDataExchange(bSave);

			//api read write
			try
			{
				if (bSave)
				{
					// The language is written as a decimal string, e.g. 1 as "1", and is read back
					// through Convert.ToInt16.
					m_api[		"[lan]," + TELRINIA_LAN_STRLANG]				= this.m_iStrLang.ToString();

					//	TCP 接続
					m_api[		"[lan]," + TELRINIA_LAN_TCP_LIMIT]				= this.m_stTcpInfo.bLimitConnection ? "1" : "0";
					m_api[		"[lan]," + TELRINIA_LAN_TCP_COUNT]				= this.m_stTcpInfo.usConCount.ToString();
					for (int i = 0; i < TELRINIA_LAN_TCP_MAX; i++)
					{
						// "表示器のポート,IP使用,IPアドレス,ポート使用,ポート"
						TELRINIA_ConnectInfoTcp	stTcp	= this.m_stTcpInfo.stConInfo[i];
						m_api[	"[lan]," + TELRINIA_LAN_TCP + i.ToString()]		= string.Format("{0},{1},{2},{3},{4}",
							stTcp.usMyPortNo, stTcp.bUseIpAddress ? "1" : "0", stTcp.strIpAddress, stTcp.bUsePort ? "1" : "0", stTcp.usPortNo);
					}

					//	UDP 接続
					m_api[		"[lan]," + TELRINIA_LAN_UDP_LIMIT]				= this.m_stUdpInfo.bLimitConnection ? "1" : "0";
					m_api[		"[lan]," + TELRINIA_LAN_UDP_COUNT]				= this.m_stUdpInfo.usConCount.ToString();
					for (int i = 0; i < TELRINIA_LAN_UDP_MAX; i++)
					{
						// "IPアドレス,ポート使用,ポート"
						TELRINIA_ConnectInfoUdp	stUdp	= this.m_stUdpInfo.stConInfo[i];
						m_api[	"[lan]," + TELRINIA_LAN_UDP + i.ToString()]		= string.Format("{0},{1},{2}",
							stUdp.strIpAddress, stUdp.bUsePort ? "1" : "0", stUdp.usPortNo);
					}
				}
				else
				{
					// A missing or malformed value throws and the empty catch leaves the previous
					// values in place, as the serial page does with [sio],strlang.
					m_iStrLang	= Convert.ToInt16(((string)this.m_api[		"[lan]," + TELRINIA_LAN_STRLANG]).ToString());

					//	TCP 接続
					m_stTcpInfo.bLimitConnection	= ((string)this.m_api[	"[lan]," + TELRINIA_LAN_TCP_LIMIT]) == "1";
					// Convert.ToUInt16 turns a null string into 0 instead of throwing. A
					// non-numeric value or one above 65535 throws into the catch.
					m_stTcpInfo.usConCount			= Convert.ToUInt16((string)this.m_api[	"[lan]," + TELRINIA_LAN_TCP_COUNT]);
					// All loading sits in one try. A failure at, say, tcp5 keeps strlang, the TCP
					// limit and count, and tcp0 to tcp4 as just read, may leave tcp5 half-updated,
					// and leaves later slots and every UDP value with their earlier contents.
					for (int i = 0; i < TELRINIA_LAN_TCP_MAX; i++)
					{
						// A value with fewer than five fields throws IndexOutOfRangeException into
						// the catch; fields past the fifth are ignored.
						string[]	strValues	= ((string)this.m_api[	"[lan]," + TELRINIA_LAN_TCP + i.ToString()]).Split(',');
						m_stTcpInfo.stConInfo[i].usMyPortNo		= Convert.ToUInt16(strValues[0]);
						m_stTcpInfo.stConInfo[i].bUseIpAddress	= strValues[1] == "1";
						m_stTcpInfo.stConInfo[i].strIpAddress	= strValues[2];
						m_stTcpInfo.stConInfo[i].bUsePort		= strValues[3] == "1";
						m_stTcpInfo.stConInfo[i].usPortNo		= Convert.ToUInt16(strValues[4]);
					}

					//	UDP 接続
					m_stUdpInfo.bLimitConnection	= ((string)this.m_api[	"[lan]," + TELRINIA_LAN_UDP_LIMIT]) == "1";
					m_stUdpInfo.usConCount			= Convert.ToUInt16((string)this.m_api[	"[lan]," + TELRINIA_LAN_UDP_COUNT]);
					for (int i = 0; i < TELRINIA_LAN_UDP_MAX; i++)
					{
						string[]	strValues	= ((string)this.m_api[	"[lan]," + TELRINIA_LAN_UDP + i.ToString()]).Split(',');
						m_stUdpInfo.stConInfo[i].strIpAddress	= strValues[0];
						m_stUdpInfo.stConInfo[i].bUsePort		= strValues[1] == "1";
						m_stUdpInfo.stConInfo[i].usPortNo		= Convert.ToUInt16(strValues[2]);
					}
				}
			}
			catch{};

			// Returns 0 whether the exchange inside the try succeeded or stopped at the catch.
			return (0);
		}

		//------------------------------------------------------------------
		//	function		: btnOption_Click
		//	arguments		: 
		//	semantics		: オプションボタンが押された時の処理
		//	language		: C#
		//------------------------------------------------------------------
		private void btnOption_Click(object sender, System.EventArgs e)
		{
			FrmOption_E	frmOption	= new FrmOption_E();
			// 初期化
			frmOption.ParentControl		= this;
			// The dialog starts from the in-memory values rather than from m_api, so edits made
			// since the last save carry over.
			frmOption.LanguageSetting	= this.m_iStrLang;
			// 表示器のポート (自分のポート)
			frmOption.DisplayPort		= (ushort)((NumericUpDown)ControlGet("udMyPort")).Value;
			// The dialog copies the entries into arrays of its own, so Cancel leaves ours as
			// they are.
			frmOption.TcpInfo			= this.m_stTcpInfo;
			frmOption.UdpInfo			= this.m_stUdpInfo;

			// ModalDialogの表示
			if (frmOption.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				// Only OK copies the three values back; they reach m_api on the next
				// DoDataExchange(true).
				this.m_iStrLang			= frmOption.LanguageSetting;
				this.m_stTcpInfo		= frmOption.TcpInfo;
				this.m_stUdpInfo		= frmOption.UdpInfo;
			}
			// Dispose runs after the values are copied out, on OK and Cancel alike.
			frmOption.Dispose();
		}
	}
}
