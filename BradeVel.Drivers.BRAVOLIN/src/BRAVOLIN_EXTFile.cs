namespace BradeVel.Drivers.BRAVOLIN
{
	using	System;
	using	System.Resources;
	using	System.Reflection;
	using	BradeVel.BaseClasses.EditDriver;

	/// <summary>
	/// BRAVOLIN_EXTFile の概要の説明です。
	/// </summary>
	public class BRAVOLIN_EXTFile
	{
		//--------------[ Public Declare ]------------------------
		public struct EXTFileInfo
		{
			public string	m_strFileName;
			public int		m_Counter;
			public bool		m_bChanged;
			public byte[]   m_FileData;
		}
		/// <summary>
		/// 既定アドレスを求めるアドレスの種別（GetDefaultAddressのType）
		/// </summary>
		public enum ADDRESS_ENTRY_TYPE : byte
		{
			// 変数の既定アドレスはワードデバイス
			VARIABLE = DEVDrv.WORD
		}
		//--------------------------------------------------------

		//--------------[ Member Variants ]-----------------------
		private int				m_ModelNo_Max;
		public EXTFileInfo[]	m_ExtFileInfo;
		private IDriverAPIs		m_api;
		public bool				m_bEXTFileLoaded;
		// リソース文字列
		private System.Resources.ResourceManager	m_rmString;
		// 最大EXTファイルサイズ
		public uint				m_ulMaxEXTFileSize;
		// EXTエディット可能フラグ
		private bool			m_bEnableEdit = true;
		//--------------------------------------------------------

		/// <summary>
		/// Constructor.
		/// </summary>
		public BRAVOLIN_EXTFile()
		{
			m_ModelNo_Max		= 0;
			m_api				= null;
			m_ExtFileInfo		= null;
			m_bEXTFileLoaded	= false;
			// 文字列リソース読み込み
			string classPath	= String.Format("{0}.String", this.GetType().Namespace );
			m_rmString		= new System.Resources.ResourceManager(classPath, System.Reflection.Assembly.GetExecutingAssembly()); 

			// 512 KB, or 524,288 bytes, for the whole archive including its 8-byte header.
			m_ulMaxEXTFileSize	= EXT_FILE_SIZE_DEFAULT * 1024;
		}

		public const string		EDIT_PROP_EXTFILEMODEL		= "extfile@model";	// General変数名
		public const int		EDIT_EXT_MODEL_OFFSET		= 0;				// Model No
		public const int		EDIT_EXT_COUNTER_OFFSET		= 2;				// Exchange Counter
		public const int		EDIT_EXT_NAME_OFFSET		= 4;				// File Name
		public const int		EDIT_EXT_SIZE_OFFSET		= 68;				// File Length
		public const int		EDIT_EXT_DATA_OFFSET		= 72;				// File Data
		/// <summary>
		/// SetEXTModelInfo and DeleteExtFileData write the header fields at these offsets within an
		/// entry's data.
		/// </summary>
		public const int		EDIT_EXT_HEADER_SIZE		= EDIT_EXT_DATA_OFFSET;
		public const int		EDIT_EXT_FILE_NAME_MAX		= 32;				// File Name Max.
		public const int		EDIT_EXT_ARCHIVE_HEADER_SIZE= 8;	// アーカイブヘッダサイズ

		/// <summary>
		/// These are in KBytes, while m_ulMaxEXTFileSize holds bytes.
		/// </summary>
		public const int		EXT_FILE_SIZE_DEFAULT		= 512;				// Default EXT file size. ---> [KBytes]
		public const int		EXT_FILE_SIZE_MIN			= 5;			// Minimum EXT file size. ---> [KBytes]
		public const int		EXT_FILE_SIZE_MAX			= 1024;			// Maximum EXT file size. ---> [KBytes]

		/// <summary>
		/// EXT File をロードする。
		/// </summary>
		/// <param name="api"></param>
		/// <param name="MaxModelNumber"></param>
		/// <returns></returns>
		public bool LoadEXTFile(IDriverAPIs api, int MaxModelNumber)
		{
			if (api == null || MaxModelNumber < 1)
			{
				return(false);
			}

			// A second call keeps the first load and ignores the new api and MaxModelNumber.
			if ( m_bEXTFileLoaded )
			{
				return(true);
			}
			m_ModelNo_Max		= MaxModelNumber;
			m_api				= api;
			// Indexed directly by model number, so 0 through MaxModelNumber are all kept: 4 gives
			// 5 entries.
			m_ExtFileInfo		= new EXTFileInfo[m_ModelNo_Max+1];

			for (int i = 0;i <= m_ModelNo_Max;i++)
			{
				ulong FileSize = 0;
				m_api.GetExtFileData((ushort)i, ref FileSize, ref m_ExtFileInfo[i].m_FileData);
				GetEXTModelIndexerInfo(i, out m_ExtFileInfo[i].m_strFileName, out m_ExtFileInfo[i].m_Counter);
				m_ExtFileInfo[i].m_bChanged = false;
			}
			// Read once per load. It gates SaveEXTFile and the counter update in SetEXTModelInfo.
			m_bEnableEdit = DriverProperty.IsEditableExtFile(m_api);

			m_bEXTFileLoaded		= true;
			return(true);
		}

		/// <summary>
		/// Save Ext file.
		/// </summary>
		public void	SaveEXTFile()
		{
			if ( !m_bEXTFileLoaded || !m_bEnableEdit)
			{
				return;
			}

			// Only flagged entries are written, the index property first and then the data.
			for (int i = 0; i <= m_ModelNo_Max;i++)
			{
				if (m_ExtFileInfo[i].m_bChanged)
				{
					SetEXTModelIndexerInfo(i, m_ExtFileInfo[i].m_strFileName, m_ExtFileInfo[i].m_Counter);
					// A changed entry must hold a non-null array here.
					ulong FileSize = (ulong)m_ExtFileInfo[i].m_FileData.Length;
					m_api.SetExtFileData((ushort)i, ref FileSize, m_ExtFileInfo[i].m_FileData);
				}
			}
		}

		/// <summary>
		/// Set Ext file.
		/// </summary>
		/// <param name="Model"></param>
		/// <param name="ExtFileData"></param>
		public void GetExtFileData(int Model, out byte[] ExtFileData)
		{
			// Hands back the stored array itself. Edits made through it are not flagged as
			// changed, so SaveEXTFile skips them.
			ExtFileData = m_ExtFileInfo[Model].m_FileData;
		}

		/// <summary>
		/// Set Ext File
		/// </summary>
		/// <param name="Model"></param>
		/// <param name="ExtFileData"></param>
		public void SetExtFileData(int Model, byte[] ExtFileData)
		{
			m_ExtFileInfo[Model].m_FileData	= ExtFileData;
			// 2007/09/11 変更フラグのセット
			m_ExtFileInfo[Model].m_bChanged 	= true;
		}

		/// <summary>
		/// Remove extfile
		/// </summary>
		/// <param name="Model">Model No.</param>
		public void DeleteExtFileData(int Model)
		{
			ushort wModel				= (ushort)Model;
			ushort wCounter				= 0;
			uint   dwFileSize			= 0;
			// A header-only entry of 72 bytes: the model number, counter 0, an empty name and size
			// 0, which marks no file data.
			byte[] buff					= new byte[EDIT_EXT_HEADER_SIZE];

			System.BitConverter.GetBytes(wModel).CopyTo(buff, EDIT_EXT_MODEL_OFFSET);	// ModelNo
			System.BitConverter.GetBytes(wCounter).CopyTo(buff, EDIT_EXT_COUNTER_OFFSET);	// File Counter
			for (int i = EDIT_EXT_NAME_OFFSET; i < EDIT_EXT_SIZE_OFFSET; i++) {
				buff[i]	= 0;
			}
			System.BitConverter.GetBytes(dwFileSize).CopyTo(buff, EDIT_EXT_SIZE_OFFSET);	// 0はファイルデータなしのみ！

			m_ExtFileInfo[Model].m_FileData	= buff;
			m_ExtFileInfo[Model].m_Counter	= 0;	// File counter
			m_ExtFileInfo[Model].m_strFileName= "";	// File name
			m_ExtFileInfo[Model].m_bChanged = true;
		}


		/// <summary>
		/// Get Model info in EXT archive header.
		/// </summary>
		/// <param Name="Model"></param>
		/// <param Name="FileName"></param>
		/// <param Name="Counter"></param>
		private void GetEXTModelIndexerInfo(int Model, out string FileName, out int Counter)
		{
			FileName	= null;
			Counter		= 0;
			// The property key is the model appended to the prefix, e.g. "extfile@model3". Its
			// value is "counter,name", upper-cased here.
			string extModel		= EDIT_PROP_EXTFILEMODEL + Model.ToString();
			if (m_api == null || m_api[extModel] == null)
			{
				return;
			}
			string strInfo		= m_api[extModel].ToString().ToUpper();

			int i = strInfo.IndexOf(',');
			if ( i == -1)
			{
				return;
			}
			string strCounter	= strInfo.Substring(0, i);
			Counter = System.Int32.Parse(strCounter);

			// ファイル名の登録がない場合には制限はないと判断
			if (Counter <= 0)
			{
				return;
			}
			// ファイル名取得
			FileName	= strInfo.Substring(i + 1);
			return;
		}

		/// <summary>
		/// Set Model info to Project
		/// </summary>
		/// <param Name="Model"></param>
		/// <param Name="FileName"></param>
		/// <param Name="Counter"></param>
		private void SetEXTModelIndexerInfo(int Model, string FileName, int Counter)
		{
			string extModel		= EDIT_PROP_EXTFILEMODEL + Model.ToString();
			if (m_api == null)
			{
				return;
			}
			// Written in the same "counter,name" form that GetEXTModelIndexerInfo parses. A null
			// name gives "5,".
			string strInfo		= Counter.ToString() + ',' + FileName;
			m_api[extModel]		= strInfo;
		}


		/// <summary>
		/// Get Model info in EXT archive.
		/// </summary>
		/// <param Name="Model"></param>
		/// <param Name="FileName"></param>
		/// <param Name="Counter"></param>
		/// <returns></returns>
		public bool GetEXTModelInfo(int Model, out string FileName, out int Counter)
		{
			FileName	= null;
			Counter		= 0;
			if ( !m_bEXTFileLoaded )
			{
				return(false);
			}
			Counter		= m_ExtFileInfo[Model].m_Counter;
			// ファイル名の登録がない場合には制限はないと判断
			if (Counter <= 0)
			{
				return(false);
			}
			// ファイル名取得
			FileName	= m_ExtFileInfo[Model].m_strFileName.ToUpper();
			return(true);
		}

		/// <summary>
		/// Set model info to Quick editor.
		/// </summary>
		/// <param name="Model"></param>
		/// <param name="FileName"></param>
		/// <param name="Counter"></param>
		/// <returns></returns>
		public bool SetEXTModelInfo(int Model, string FileName, int Counter)
		{
			if ( !m_bEXTFileLoaded )
			{
				return(false);
			}
			if (m_bEnableEdit)
			{
				m_ExtFileInfo[Model].m_Counter = Counter;
			}
			// A null name is kept as the empty name it is written as, so GetEXTModelInfo can read it.
			m_ExtFileInfo[Model].m_strFileName = (FileName == null) ? "" : FileName;

			ushort wModel				= (ushort)(Model); 
			// Stored as 16 bits, so a counter of 70000 is written as 4464.
			ushort wCounter				= (ushort)(Counter);

			byte[] buff					= System.BitConverter.GetBytes(wCounter);
			// m_FileData must already hold at least the 68 bytes up to the size field.
			buff.CopyTo(m_ExtFileInfo[Model].m_FileData, EDIT_EXT_COUNTER_OFFSET);	// File Counter
			buff						= System.BitConverter.GetBytes(wModel);
			buff.CopyTo(m_ExtFileInfo[Model].m_FileData, EDIT_EXT_MODEL_OFFSET);	// ModelNo

			char[] chF;
			if ( FileName == null )
			{
				chF	= "".ToCharArray();
			}
			else
			{
				chF	= FileName.ToCharArray();
			}
			ushort c;
			int i = EDIT_EXT_NAME_OFFSET;
			// Clears the whole name area, bytes 4 to 67, so a shorter name leaves no old
			// characters behind.
			for (; i < EDIT_EXT_SIZE_OFFSET; i++)
			{
				m_ExtFileInfo[Model].m_FileData[i]	= 0;
			}
			for (i = 0; i < chF.Length && i < EDIT_EXT_FILE_NAME_MAX; i++)
			{
				c	= (ushort)chF[i];
				// Two bytes per char, so at most 32 chars (EDIT_EXT_FILE_NAME_MAX) fit before the
				// size field at offset 68; a longer name is cut there.
				System.BitConverter.GetBytes(c).CopyTo(m_ExtFileInfo[Model].m_FileData, EDIT_EXT_NAME_OFFSET + i * 2);
			}
			// 2007/09/11 変更フラグのセット
			m_ExtFileInfo[Model].m_bChanged 	= true;
			return(true);
		}

		/// <summary>
		/// Check current Ext file size.
		/// </summary>
		/// <param name="Model"></param>
		/// <param name="NewSize"></param>
		/// <returns></returns>
		public bool	CheckEXTFileSize(int Model, uint NewSize)
		{
			// Archive Header size
			uint ArBlockSize = EDIT_EXT_ARCHIVE_HEADER_SIZE;
			// The model's own current data is left out, so NewSize replaces it rather than adding
			// to it. With others at 100,000 and 200,000 bytes, NewSize may be up to 224,280.
			for (int i=0; i<=m_ModelNo_Max; i++)
			{
				if (m_ExtFileInfo[i].m_FileData != null && i != Model)
				{
					ArBlockSize	+= (uint)m_ExtFileInfo[i].m_FileData.Length;
				}
			}
			// Check the new EXTFile size
			if ((ArBlockSize + NewSize) <= m_ulMaxEXTFileSize)
			{
				return(true);	// OK
			}
			else
			{
				return(false);	// Error Occured.
			}
		}

		/// <summary>
		/// m_api is null until LoadEXTFile succeeds.
		/// </summary>
		public uint	StringToDeviceItem(ushort Model, string strAddress, out byte[] DeviceItem, bool bBit)
		{
			DeviceItem = null;
			return	m_api.StringToDeviceItem(Model, strAddress, ref DeviceItem, bBit);
		}

		public uint	DeviceItemToString(ushort Model, byte[] DeviceItem, out string strAddress, bool bBit)
		{
			strAddress = null;
			return	m_api.DeviceItemToString(Model, DeviceItem, ref strAddress, bBit);
		}

		public uint GetDefaultAddress(ushort Model, byte Type, out byte[] DeviceItem)
		{
			DeviceItem = null;
			return	m_api.GetDefaultAddress(Model, Type, ref DeviceItem);
		}
	}
}
