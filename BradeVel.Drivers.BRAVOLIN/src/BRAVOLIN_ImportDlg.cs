/*
 * Shows a progress dialog for a CSV or IEC import. The constructor picks the resource title and
 * message by file type. The caller sets the bar range with SetProgressRange, advances NowValue and
 * polls Abort, which the Cancel button sets only after the user confirms in a message box.
 * ShowImportDialog centers the form on its owner and shows it without blocking.
 */
namespace BradeVel.Drivers.BRAVOLIN
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// BRAVOLIN_ImportDlg の概要の説明です。
	/// </summary>
	public class BRAVOLIN_ImportDlg : System.Windows.Forms.Form
	{

		//--------------[ Design Controls Declare ]--------------
		private System.Windows.Forms.Label lbMessage;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.ProgressBar pbImport;
		private System.ComponentModel.Container components;
		//-------------------------------------------------------

		//--------------[ Member Varriants ]---------------------
		System.Resources.ResourceManager	m_rmString;	
		/// <summary>
		/// Only btCancel_Click sets this to true, and nothing resets it, so once the user confirms
		/// a cancel it stays true for the life of the dialog.
		/// </summary>
		private bool						_bAbort;
		private IMPORT_FILE_TYPE			_fileType;
		//-------------------------------------------------------

		//--------------[ Public Declare ]-----------------------
		public enum IMPORT_FILE_TYPE	{	CSV = 0,
											IEC,}
		//-------------------------------------------------------

        /// <summary>
		/// BRAVOLIN_ImportDlg クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="owner">親ウインドウ。</param>
		/// <param name="ft">インポートするファイルの種類。</param>
		public BRAVOLIN_ImportDlg(System.Windows.Forms.Form owner, IMPORT_FILE_TYPE ft)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			//
			// リソースファイルの初期化
			//
			string classPath	= String.Format("{0}.String", this.GetType().Namespace );
			m_rmString			= new System.Resources.ResourceManager(classPath, System.Reflection.Assembly.GetExecutingAssembly()); 

			Owner				= owner;
			_fileType			= ft;

			// For a type other than CSV or IEC, the title and message keep the text that
			// InitializeComponent loaded.
			switch ( _fileType )
			{
			case IMPORT_FILE_TYPE.CSV:
				Title			= m_rmString.GetString("IMPORT_CSV_DATA_TITLE");
				Message			= m_rmString.GetString("IMPORT_CSV_DATA_MESSAGE");
				break;

			case IMPORT_FILE_TYPE.IEC:
				Title			= m_rmString.GetString("IMPORT_IEC_DATA_TITLE");
				Message			= m_rmString.GetString("IMPORT_IEC_DATA_MESSAGE");
				break;
			default:
				break;
			}
		}

		/// <summary>
		/// Dialog Title.
		/// </summary>
		public string Title
		{
			set
			{
				Text				= value;
			}
		}

		/// <summary>
		/// Dialog Message.
		/// </summary>
		public string Message
		{
			set
			{
				lbMessage.Text		= value;
			}
		}

		/// <summary>
		/// User abort or not flag.
		/// </summary>
		public bool Abort
		{
			get
			{
				return _bAbort;
			}
		}

		/// <summary>
		///  Now Progress Bar Position.
		/// </summary>
		public int NowValue
		{
			get
			{
				return pbImport.Value;
			}

			set			
			{
				// A value above Maximum is dropped, not clamped, so the bar stays where it was.
				if ( value <= pbImport.Maximum )
				{
					pbImport.Value	= value;
				}
			}
		}

		/// <summary>
		/// Read file type.
		/// </summary>
		public IMPORT_FILE_TYPE FileType
		{
			get
			{
				return _fileType;
			}
		}

		/// <summary>
		/// Progress Bar Range Setting.
		/// </summary>
		/// <param name="min">Min</param>
		/// <param name="max">Max</param>
		public void SetProgressRange(int min, int max)
		{
			// Call this before setting NowValue, because NowValue checks new values against the
			// Maximum set here.
			pbImport.Minimum	= min;
			pbImport.Maximum	= max;
		}

		/// <summary>
		/// Progress Bar Max Value.
		/// </summary>
		public int MaxValue
		{
			get
			{
				return pbImport.Maximum;
			}
		}

		/// <summary>
		/// Progress Bar Min Value.
		/// </summary>
		public int MinValue
		{
			get
			{
				return pbImport.Minimum;
			}
		}

		/// <summary>
		/// WIN Window Destructor.
		/// </summary>
		/// <param name="disposing"></param>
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

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BRAVOLIN_ImportDlg));
			this.lbMessage = new System.Windows.Forms.Label();
			this.pbImport = new System.Windows.Forms.ProgressBar();
			this.btCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbMessage
			// 
			this.lbMessage.AccessibleDescription = resources.GetString("lbMessage.AccessibleDescription");
			this.lbMessage.AccessibleName = resources.GetString("lbMessage.AccessibleName");
			this.lbMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbMessage.Anchor")));
			this.lbMessage.AutoSize = ((bool)(resources.GetObject("lbMessage.AutoSize")));
			this.lbMessage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbMessage.Dock")));
			this.lbMessage.Enabled = ((bool)(resources.GetObject("lbMessage.Enabled")));
			this.lbMessage.Font = ((System.Drawing.Font)(resources.GetObject("lbMessage.Font")));
			this.lbMessage.Image = ((System.Drawing.Image)(resources.GetObject("lbMessage.Image")));
			this.lbMessage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbMessage.ImageAlign")));
			this.lbMessage.ImageIndex = ((int)(resources.GetObject("lbMessage.ImageIndex")));
			this.lbMessage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbMessage.ImeMode")));
			this.lbMessage.Location = ((System.Drawing.Point)(resources.GetObject("lbMessage.Location")));
			this.lbMessage.Name = "lbMessage";
			this.lbMessage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbMessage.RightToLeft")));
			this.lbMessage.Size = ((System.Drawing.Size)(resources.GetObject("lbMessage.Size")));
			this.lbMessage.TabIndex = ((int)(resources.GetObject("lbMessage.TabIndex")));
			this.lbMessage.Text = resources.GetString("lbMessage.Text");
			this.lbMessage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbMessage.TextAlign")));
			this.lbMessage.Visible = ((bool)(resources.GetObject("lbMessage.Visible")));
			// 
			// pbImport
			// 
			this.pbImport.AccessibleDescription = resources.GetString("pbImport.AccessibleDescription");
			this.pbImport.AccessibleName = resources.GetString("pbImport.AccessibleName");
			this.pbImport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbImport.Anchor")));
			this.pbImport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbImport.BackgroundImage")));
			this.pbImport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbImport.Dock")));
			this.pbImport.Enabled = ((bool)(resources.GetObject("pbImport.Enabled")));
			this.pbImport.Font = ((System.Drawing.Font)(resources.GetObject("pbImport.Font")));
			this.pbImport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbImport.ImeMode")));
			this.pbImport.Location = ((System.Drawing.Point)(resources.GetObject("pbImport.Location")));
			this.pbImport.Name = "pbImport";
			this.pbImport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbImport.RightToLeft")));
			this.pbImport.Size = ((System.Drawing.Size)(resources.GetObject("pbImport.Size")));
			this.pbImport.TabIndex = ((int)(resources.GetObject("pbImport.TabIndex")));
			this.pbImport.Text = resources.GetString("pbImport.Text");
			this.pbImport.Visible = ((bool)(resources.GetObject("pbImport.Visible")));
			// 
			// btCancel
			// 
			this.btCancel.AccessibleDescription = resources.GetString("btCancel.AccessibleDescription");
			this.btCancel.AccessibleName = resources.GetString("btCancel.AccessibleName");
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btCancel.Anchor")));
			this.btCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancel.BackgroundImage")));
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
			// BRAVOLIN_ImportDlg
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
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.pbImport);
			this.Controls.Add(this.lbMessage);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "BRAVOLIN_ImportDlg";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);
		}
		#endregion

		//
		// Cancel Button has been Clicked.
		//
		private void btCancel_Click(object sender, System.EventArgs e)
		{
			// Any type other than CSV takes the IEC strings, both here and for the confirmation
			// text below.
			string msgTitle		= _fileType == IMPORT_FILE_TYPE.CSV ? 
				m_rmString.GetString("IMPORT_CSV_DATA_TITLE") 
				: m_rmString.GetString("IMPORT_IEC_DATA_TITLE");

			string msgString	= _fileType == IMPORT_FILE_TYPE.CSV ?
				m_rmString.GetString("IMPORT_CONFIRM_CANCLE_CSV") 
				: m_rmString.GetString("IMPORT_CONFIRM_CANCLE_IEC");

			if ( MessageBox.Show(this, msgString,  
				msgTitle,
				MessageBoxButtons.OKCancel,
				MessageBoxIcon.Exclamation
				) == DialogResult.OK )  
			{
				// The dialog only records the request and stays open, so the importing code must
				// poll Abort to stop.
				_bAbort		= true;
			}
		}

		/// <summary>
		/// Dialog Show.
		/// </summary>
		public void ShowImportDialog()
		{
			if ( Owner != null )
			{
				// This centers the dialog on the owner. For example, an owner at Left 100 with
				// Width 800 and a dialog Width of 300 give Left = 100 + (800 - 300) / 2 = 350.
				Left	= Owner.Left	+ (Owner.Width - Width) / 2;
				Top		= Owner.Top		+ (Owner.Height - Height) / 2;
			}
			this.FormBorderStyle			= FormBorderStyle.FixedDialog;
			// Show returns at once, unlike ShowDialog, so the caller can keep updating the
			// progress and reading Abort while the form is visible.
			this.Show();
		}
	}
}
