using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Resources;

namespace BradeVel.Drivers.BRAVOLIN
{
	/// <summary>
	///	Offers FUJI SXETH VAR file's loading and saving function
	/// </summary>
	public class BRAVOLIN_VARFile
	{
		#region Constant
		/// <summary>
		/// The size of the Var header
		/// </summary>
		private const int VAR_HEADER_SIZE = 80;

		/// <summary>
		/// Base Index of Var Header
		/// </summary>
		private const int VAR_HEADER_BASE = 0;

		/// <summary>
		/// Offset value of the PLC Model Number
		/// </summary>
		private const int VAR_HEADER_MODEL_OFFSET = 0;

		/// <summary>
		/// Offset value of the File Counter
		/// </summary>
		private const int VAR_HEADER_COUNTER_OFFSET = 2;

		/// <summary>
		/// Offset value of the File Name
		/// </summary>
		private const int VAR_HEADER_NAME_OFFSET = 4;

		/// <summary>
		/// Offset value of the VarSize
		/// </summary>
		private const int VAR_HEADER_SIZE_OFFSET = 68;

		/// <summary>
		/// Offset value of the Worksheet count
		/// </summary>
		private const int VAR_HEADER_WORKSHEET_COUNT_OFFSET = 72;

		/// <summary>
		/// Offset value of the Data Count
		/// </summary>
		private const int VAR_HEADER_DATA_COUNT_OFFSET = 74;

		/// <summary>
		/// Offset value of the SubItem Count
		/// </summary>
		private const int VAR_HEADER_SUBITEM_COUNT_OFFSET = 76;

		/// <summary>
		/// Offset value of the Entry Count
		/// </summary>
		private const int VAR_HEADER_ENTRY_COUNT_OFFSET = 78;

		/// <summary>
		/// Base Index of Worksheet
		///		Index of header information must be added.
		/// </summary>
		private const int VAR_WORKSHEET_BASE = 80;

		/// <summary>
		/// Variable worksheet information size
		/// </summary>
		private const int VAR_WORKSHEET_SIZE = 144;

		/// <summary> Worksheet name offset </summary>
		private const int VAR_WORKSHEET_NAME_OFFSET = 0;

		/// <summary> Assigned CPU resource offset </summary>
		private const int VAR_WORKSHEET_RESOURCE_OFFSET = 48;

		/// <summary> Assigned CPU configuration offset </summary>
		private const int VAR_WORKSHEET_CONFIG_OFFSET = 96;

		/// <summary>
		/// The size of data type
		/// </summary>
		private const int VAR_DATA_TYPE_SIZE = 70;

		/// <summary>
		/// Offset value of the this subitem counter
		/// </summary>
		private const int VAR_DATA_THIS_SUB_ITEM_COUNT_OFFSET = 0;

		/// <summary>
		/// Offset value of the sub item list index
		/// </summary>
		private const int VAR_DATA_SUB_ITEM_LIST_INDEX_OFFSET = 2;

		/// <summary>
		/// Offset value of the data type name
		/// </summary>
		private const int VAR_DATA_TYPE_NAME_OFFSET = 4;

		/// <summary>
		/// Offset value of the array size
		/// </summary>
		private const int VAR_DATA_TYPE_ARRAY_SIZE_OFFSET = 64;

		/// <summary>
		/// Offset value of the array type
		/// </summary>
		private const int VAR_DATA_TYPE_ARRAY_TYPE_OFFSET = 66;

		/// <summary>
		/// Offset value of the data type size
		/// </summary>
		private const int VAR_DATA_TYPE_SIZE_OFFSET = 68;

		/// <summary>
		/// The subitem size of data type
		/// </summary>
		private const int VAR_DATA_TYPE_SUB_ITEM_SIZE = 66;

		/// <summary>
		/// Offset value of the sub item data type
		/// </summary>
		private const int VAR_SUB_ITEM_DATA_TYPE_OFFSET = 0;

		/// <summary>
		/// Offset value of the sub item word offset
		/// </summary>
		private const int VAR_SUB_ITEM_WORD_OFFSET_OFFSET = 2;

		/// <summary>
		/// Offset value of the sub item bit offset
		/// </summary>
		private const int VAR_SUB_ITEM_BIT_OFFSET_OFFSET = 4;
		
		/// <summary>
		/// Offset value of the sub item name
		/// </summary>
		private const int VAR_SUB_ITEM_NAME_OFFSET = 6;
		
		/// <summary>
		/// The size of single entry
		/// </summary>
		public const int VAR_ENTRY_SIZE = 24;

		/// <summary>
		/// Offset value of the device code
		/// </summary>
		private const int VAR_ENTRY_DEVICE_CODE_OFFSET = 0;

		/// <summary>
		/// Offset value of the field data type
		/// </summary>
		private const int VAR_ENTRY_DATA_TYPE_OFFSET = 2;

		/// <summary>
		/// Offset value of the SXE address
		/// </summary>
		private const int VAR_ENTRY_ADDRESS_OFFSET = 4;

		/// <summary>
		/// Offset value of the variable name offset
		/// </summary>
		private const int VAR_ENTRY_VAR_POINTER_OFFSET = 8;

		/// <summary>
		/// Offset value of the length of variable name
		/// </summary>
		private const int VAR_ENTRY_VAR_LENGTH_OFFSET = 12;

		/// <summary>
		/// Offset value of the data file number
		/// </summary>
		private const int VAR_ENTRY_WORKSHEET_ID_OFFSET = 14;

		/// <summary>
		/// Offset value of the comment offset
		/// </summary>
		private const int VAR_ENTRY_COMMENT_POINTER_OFFSET = 16;

		/// <summary>
		/// Offset value of the length of the comment
		/// </summary>
		private const int VAR_ENTRY_COMMENT_LENGTH_OFFSET = 20;

		/// <summary>
		/// Offset value of the SXE type
		/// </summary>
		private const int VAR_ENTRY_DEVICE_TYPE_OFFSET = 22;

		/// <summary>
		/// Offset value of the Bitposition
		/// </summary>
		private const int VAR_ENTRY_BIT_POS_OFFSET = 23;

		/// <summary>
		/// Max length of data type name
		/// </summary>
		public const int VAR_DATA_TYPE_NAME_MAX = 30;

		/// <summary>
		/// Max length of VAR file name
		/// </summary>
		public const int VAR_FILENAME_MAX = 32;
		
		/// <summary>
		/// Max length of the worksheet names
		/// </summary>
		public const int VAR_WORKSHEET_NAME_MAX = 24;
		
		/// <summary>
		/// Max number of the work sheets
		/// </summary>
		public const int WORKSHEET_COUNT_MAX = 0x0000FFFF;
		
		/// <summary>
		/// Max number of the data types
		/// </summary>
		public const int DATA_TYPE_MAX = 0x0000FFFF;
		
		/// <summary>
		/// Max size of the data types
		/// </summary>
		public const int DATA_SIZE_MAX = 0x0000FFFF;

		/// <summary>
		/// Mask for Variable entry or existing address on the application side.
		/// </summary>
		public const UInt16 BRAVOLIN_VAR_ENTRY_MASK = 0x7FFF;

		/// <summary>
		/// Mask for Variable entry.
		/// </summary>
		public const UInt16 BRAVOLIN_VAR_VARIABLE_MASK = 0x8000;

		/// <summary>
		/// Min Number of elements for start range
		/// </summary>
		public const int START_ARRAY_MIN_ELEMENT_NO = -32768;

		/// <summary>
		/// Max Number of elements for end range
		/// </summary>
		public const int END_ARRAT_MAX_ELEMENT_NO = 32767;

		#endregion Constant

		#region Enum
		/// <summary>
		/// Data types defined by BRAVOLIN Var file(ex .SXE.Var)
		/// </summary>
		public enum DRV_BRAVOLIN_VAR_DATA_TYPES
		{
			/// <summary> Bit </summary>
			BRAVOLIN_VAR_DATA_TYPE_BOOL = 0,
			/// <summary> Short integer </summary>
			BRAVOLIN_VAR_DATA_TYPE_INT,
			/// <summary> Long integer </summary>
			BRAVOLIN_VAR_DATA_TYPE_DINT,
			/// <summary> Unsigned short integer </summary>
			BRAVOLIN_VAR_DATA_TYPE_UINT,
			/// <summary> Unsigned long integer </summary>
			BRAVOLIN_VAR_DATA_TYPE_UDINT,
			/// <summary> Single precision floating point number </summary>
			BRAVOLIN_VAR_DATA_TYPE_REAL,
			/// <summary> Time data </summary>
			BRAVOLIN_VAR_DATA_TYPE_TIME,
			/// <summary> Unsigned short integer </summary>
			BRAVOLIN_VAR_DATA_TYPE_WORD,
			/// <summary> Unsigned long integer </summary>
			BRAVOLIN_VAR_DATA_TYPE_DWORD,
			/// <summary> Character </summary>
			BRAVOLIN_VAR_DATA_TYPE_STRING,
			/// <summary> Date </summary>
			BRAVOLIN_VAR_DATA_TYPE_DATE,
			/// <summary> Time of day </summary>
			BRAVOLIN_VAR_DATA_TYPE_TIME_OF_DAY,
			/// <summary> Date and time </summary>
			BRAVOLIN_VAR_DATA_TYPE_DATE_AND_TIME,
			/// <summary> Number of data types defined by a standard </summary>
			BRAVOLIN_VAR_DATA_TYPE_MAX,
			/// <summary> Min value of user structure DataTypeIndex </summary>
			BRAVOLIN_VAR_DATA_TYPE_STRUCT_MIN  = BRAVOLIN_VAR_DATA_TYPE_MAX,
			/// <summary> Max value of user structure DataTypeIndex </summary>
			BRAVOLIN_VAR_DATA_TYPE_STRUCT_MAX  = 0x0000FFFF
		}

		/// <summary>
		/// Whether the data type editor creates a new type or changes an existing one.
		/// </summary>
		public enum DATA_TYPE_EDITOR_MODE
		{
			ADD,
			MODIFY
		}
		#endregion Enum

		#region Variable
		/// <summary>
		/// The standard data types 
		/// </summary>
		private string[][] m_strStandardDataTypes = new string[][] { 
			new string[] {"BOOL", "0" },
			new string[] {"INT", "1"},
			new string[] {"DINT","2"},
			new string[] {"UINT","1"},
			new string[] {"UDINT","2"},
			new string[] {"REAL","2"},
			new string[] {"TIME","2"},
			new string[] {"WORD","1"},
			new string[] {"DWORD","2"},
			new string[] {"STRING","64"},
			new string[] {"DATE","2"},
			new string[] {"TIME_OF_DAY","2"},
			new string[] {"DATE_AND_TIME","2"}};

			/// <summary>
			/// number of the standard data types
			/// </summary>
		public int m_StandardDataTypesCount;

		/// <summary>
		/// Number of entries of the Var file
		/// </summary>
		public int m_VAREntryCount;
		
		/// <summary> Number of data type structure items </summary>
		public int m_DataTypeCount;

		/// <summary>
		/// Worksheet count of the Var file
		/// </summary>
		public int m_WorkSheetCount;

		/// <summary>
		/// VAR Entry Data of the EXT Image
		/// </summary>
		public VAREntry[] m_stDataTypeEntryListImage;

		/// <summary>
		/// DataTypes needed for dependency check
		/// </summary>
		public Hashtable m_TblDataTypes;

		/// <summary>
		/// Variable entry list
		/// </summary>
		public VAREntry[] m_VAREntryList;

		/// <summary>
		/// Data Types
		/// </summary>
		public VARDataType[] m_stDataTypeList;
		
		/// <summary>
		/// Worksheet List
		/// </summary>
		public VarWorksheet[] m_stWorkSheetList;
		#endregion Variable

		#region Privates
		/// <summary>
		/// VAR file data
		/// </summary>
		private byte[] m_VARData;

		/// <summary>
		/// Start address of the Var entry list
		/// </summary>
		int m_VAREntryBase;

		/// <summary>
		/// EXT file information
		/// </summary>
		private BRAVOLIN_EXTFile m_EXTFile;
		 
		/// <summary>
		/// PLC Model number
		/// </summary>
		private UInt16 m_usModel;

		/// <summary>
		/// Counter for Var file
		/// </summary>
		private UInt16 m_usCounter;
		
		/// <summary>
		/// VAR File Name
		/// </summary>
		private char[] m_chVARFileName;
		#endregion Privates

		/// <summary>
		/// Resource Data
		/// </summary>
		private ResourceManager m_rmString;

		//=============================================================================
		/// <summary>
		/// Initial setting of the structure
		/// </summary>
		public BRAVOLIN_VARFile()
		{
			m_VAREntryCount = 0;
			m_VAREntryBase = 0;
			m_EXTFile = null;
			m_TblDataTypes = new Hashtable();

			m_stDataTypeList = null;
			// The name buffer has a fixed 32-character size that matches the header field.
			m_chVARFileName = new char [BRAVOLIN_VARFile.VAR_FILENAME_MAX];
			m_WorkSheetCount = 0;
			m_stWorkSheetList = null;
			// Message texts come from the "String" resource in this class's namespace.
			string strResourceName = string.Format("{0}.String",GetType().Namespace);
			m_rmString = new ResourceManager(strResourceName, Assembly.GetExecutingAssembly());
		}      

		/// <summary>
		/// Read the variable entry record from the existing Var file
		/// </summary>
		/// <param name="ExtFile">EXT Data file</param>
		/// <param name="usModel">Model of the PLC</param>
		/// <returns> true-success, false-fail </returns>
		public bool Initialize(BRAVOLIN_EXTFile ExtFile, UInt16 usModel)
		{				
			// Messages are enabled by default. The flag is not consulted anywhere during loading.
			return Initialize(ExtFile, usModel, true);
		}


		/// <summary>
		/// Read the variable entry record from the existing Var file
		/// </summary>
		/// <param name="ExtFile">EXT Data file</param>
		/// <param name="usModel">Model of the PLC</param>
		/// <returns> true-success, false-fail </returns>
		public bool Initialize(BRAVOLIN_EXTFile ExtFile, UInt16 usModel, bool bShowMessages)
		{				
			m_EXTFile = ExtFile;
			m_usModel = usModel;
		
			m_EXTFile.GetExtFileData(usModel, out m_VARData);

			// Data no longer than the entry-count offset (78 bytes) is rejected as too short to
			// hold a header. Only the header is checked against the data length; the later
			// sections are not.
			if (m_VARData.Length <= VAR_HEADER_ENTRY_COUNT_OFFSET)
			{
				return false;
			}

			// The model word at offset 0 is not read back. The model passed in is the one saved.
			m_usCounter = BitConverter.ToUInt16(m_VARData, VAR_HEADER_COUNTER_OFFSET);

			for (int iter = 0; iter < VAR_FILENAME_MAX; iter++)
			{
				// The file name is 32 UTF-16 characters at offsets 4..67, read with no null check.
				// The whole fixed field is kept and written back unchanged on save.
				m_chVARFileName[iter] = BitConverter.ToChar(m_VARData, VAR_HEADER_NAME_OFFSET + (iter * 2));
			}
            
			// Get number of entries
			m_VAREntryCount = BitConverter.ToUInt16(m_VARData, VAR_HEADER_ENTRY_COUNT_OFFSET);

			// Get number of WorkSheets
			m_WorkSheetCount = BitConverter.ToUInt16(m_VARData, VAR_HEADER_WORKSHEET_COUNT_OFFSET);

			// Get number of data types
			m_DataTypeCount = BitConverter.ToUInt16(m_VARData, VAR_HEADER_DATA_COUNT_OFFSET) + m_strStandardDataTypes.Length;

			// Get number of sub items
			int subItemCount = BitConverter.ToUInt16(m_VARData, VAR_HEADER_SUBITEM_COUNT_OFFSET);

			// Get offset value of the worksheets list
			int iWorkSheetBase = VAR_HEADER_BASE + VAR_HEADER_SIZE;
			
			// Get Start address of the Data types list
			int iDataTypeBase = iWorkSheetBase + (m_WorkSheetCount * VAR_WORKSHEET_SIZE);
			
			// Get Start address of SubItems list
			int iSubItemBase = iDataTypeBase + ((m_DataTypeCount - m_strStandardDataTypes.Length) * VAR_DATA_TYPE_SIZE);

			// Get Start address of the Var entry list
			m_VAREntryBase = iSubItemBase + (subItemCount * VAR_DATA_TYPE_SUB_ITEM_SIZE);			

			// Get the WorkSheets List
			m_stWorkSheetList = new VarWorksheet[m_WorkSheetCount];
			for (int i = 0; i < m_WorkSheetCount; i++)
			{

				string strName = "";

				for (int iter = 0; iter < VAR_WORKSHEET_NAME_MAX; iter++)
				{              
					// Each worksheet name field holds up to 24 UTF-16 characters, 48 bytes,
					// matching the 48-byte slots at offsets 0, 48 and 96. Reading stops at the
					// first null.
					char val = BitConverter.ToChar(m_VARData, iWorkSheetBase + VAR_WORKSHEET_CONFIG_OFFSET + (iter * 2));
					if ("\0" == val.ToString())
						break;
					
					strName += val.ToString();
				}
								
				m_stWorkSheetList[i].m_strConfigurationName = strName;

				strName = "";

				for (int iter = 0; iter < VAR_WORKSHEET_NAME_MAX; iter++)
				{              
					char val = BitConverter.ToChar(m_VARData, iWorkSheetBase + VAR_WORKSHEET_RESOURCE_OFFSET + (iter * 2));
					if ("\0" == val.ToString())
						break;
					
					strName += val.ToString();
				}

				m_stWorkSheetList[i].m_strResourceName = strName;

				strName = "";

				for (int iter = 0; iter < VAR_WORKSHEET_NAME_MAX; iter++)
				{              
					char val = BitConverter.ToChar(m_VARData, iWorkSheetBase + (iter * 2));
					if ("\0" == val.ToString())
						break;
					
                    strName += val.ToString();
				}
									
				m_stWorkSheetList[i].m_strWorkSheetName = strName;
				iWorkSheetBase += VAR_WORKSHEET_SIZE;
			}

			// Get Data types list
			m_stDataTypeList = new VARDataType[m_DataTypeCount];
			for (int i=0; i < m_strStandardDataTypes.Length; i++)
			{
				// Standard type indexes 0..12 match the DRV_BRAVOLIN_VAR_DATA_TYPES values. Their
				// sizes are in words, and BOOL has size 0.
				m_TblDataTypes[m_strStandardDataTypes[i][0]] = i;
				
				m_stDataTypeList[i].m_strName = m_strStandardDataTypes[i][0];
				m_stDataTypeList[i].m_sSubItemsInfo = 0;
				m_stDataTypeList[i].m_usSubItemListIndex = 0;
				m_stDataTypeList[i].m_usArraySize = 0;
				m_stDataTypeList[i].m_usArrayType = 0;
				m_stDataTypeList[i].m_usDataTypeSize = UInt16.Parse(m_strStandardDataTypes[i][1]);
			}
             
			for (int i = m_strStandardDataTypes.Length; i < m_DataTypeCount; i++)
			{
				string strName = "";

				for (int iter = 0; iter < VAR_DATA_TYPE_NAME_MAX; iter++)
				{              
					char val = BitConverter.ToChar(m_VARData, iDataTypeBase + VAR_DATA_TYPE_NAME_OFFSET + (iter * 2));
					if ("\0" == val.ToString())
						break;
					
                    strName += val.ToString();
				}
				
				// A later duplicate name in the file replaces the earlier mapping in the table.
				m_TblDataTypes[strName] = i;

				Int16 iThisSubItemsCount = BitConverter.ToInt16(m_VARData, iDataTypeBase + VAR_DATA_THIS_SUB_ITEM_COUNT_OFFSET);
				UInt16 usSubItemListIndex = BitConverter.ToUInt16(m_VARData, iDataTypeBase + VAR_DATA_SUB_ITEM_LIST_INDEX_OFFSET);
			
				m_stDataTypeList[i].m_strName = strName;
				m_stDataTypeList[i].m_sSubItemsInfo = iThisSubItemsCount;
				m_stDataTypeList[i].m_usSubItemListIndex = usSubItemListIndex;

				m_stDataTypeList[i].m_usArraySize = BitConverter.ToUInt16(m_VARData, iDataTypeBase + VAR_DATA_TYPE_ARRAY_SIZE_OFFSET);
				m_stDataTypeList[i].m_usArrayType = BitConverter.ToUInt16(m_VARData, iDataTypeBase + VAR_DATA_TYPE_ARRAY_TYPE_OFFSET);
				m_stDataTypeList[i].m_usDataTypeSize = BitConverter.ToUInt16(m_VARData, iDataTypeBase + VAR_DATA_TYPE_SIZE_OFFSET);
						
				// Sub-items are read sequentially, in type order, only for structures. Arrays
				// reuse the count field for their start index and own no sub-items. The stored
				// list index is kept but is not used to find the sub-items.
				if ((m_stDataTypeList[i].m_usArraySize == 0) && (iThisSubItemsCount > 0))
				{
					m_stDataTypeList[i].m_stSubItems = new VARSubItem[iThisSubItemsCount];
					for (int iter = 0; iter < iThisSubItemsCount; iter++)
					{
						string strSubitemName = "";
						m_stDataTypeList[i].m_stSubItems[iter].m_usDataType = BitConverter.ToUInt16(m_VARData, iSubItemBase + VAR_SUB_ITEM_DATA_TYPE_OFFSET);
						m_stDataTypeList[i].m_stSubItems[iter].m_usWordOffset = BitConverter.ToUInt16(m_VARData, iSubItemBase + VAR_SUB_ITEM_WORD_OFFSET_OFFSET);
						m_stDataTypeList[i].m_stSubItems[iter].m_usBitOffset = BitConverter.ToUInt16(m_VARData, iSubItemBase + VAR_SUB_ITEM_BIT_OFFSET_OFFSET);
						
						for (int iter2 = 0; iter2 < VAR_DATA_TYPE_NAME_MAX; iter2++)
						{              
							char val = BitConverter.ToChar(m_VARData, iSubItemBase + VAR_SUB_ITEM_NAME_OFFSET + (iter2 * 2));
							if ("\0" == val.ToString())
								break;
							
							strSubitemName += val.ToString();
						}
                    
						m_stDataTypeList[i].m_stSubItems[iter].m_strName = strSubitemName;	

						iSubItemBase += VAR_DATA_TYPE_SUB_ITEM_SIZE;
					}
				}
							
				iDataTypeBase += VAR_DATA_TYPE_SIZE;
			}
            

			// Get variable entry records
			m_VAREntryList = new VAREntry[m_VAREntryCount];

			VAREntry stVAREntry;
			for (int i = 0; i < m_VAREntryCount; i++ )
			{			
				// Entries are read from the raw data after the base offsets are known.
				// m_VAREntryBase must be set before this loop runs.
				if (GetVAREntry(i, out stVAREntry) == true)
				{
					m_VAREntryList[i].m_usDeviceCode = stVAREntry.m_usDeviceCode;
					m_VAREntryList[i].m_usDataType = stVAREntry.m_usDataType;
					m_VAREntryList[i].m_ulAddress = stVAREntry.m_ulAddress;
					m_VAREntryList[i].m_usWorkSheet = stVAREntry.m_usWorkSheet;
                    m_VAREntryList[i].m_ulVarNameOffset = stVAREntry.m_ulVarNameOffset;
					m_VAREntryList[i].m_usVarNameLength = stVAREntry.m_usVarNameLength;
					m_VAREntryList[i].m_strVarName = stVAREntry.m_strVarName;
					m_VAREntryList[i].m_ulCommentOffset = stVAREntry.m_ulCommentOffset;
					m_VAREntryList[i].m_usCommentLength = stVAREntry.m_usCommentLength;
					m_VAREntryList[i].m_strComment = stVAREntry.m_strComment;
					m_VAREntryList[i].m_ucDeviceType = stVAREntry.m_ucDeviceType;
					m_VAREntryList[i].m_ucBitPosition = stVAREntry.m_ucBitPosition;
				}
			}
			// This count is set last, but SaveVARFile and DeleteDataType rely on it. Initialize
			// must succeed before they are used.
			m_StandardDataTypesCount = this.m_strStandardDataTypes.Length;

			return true;           
		} //End of Initialize

		#region VAR file functions
		//=============================================================================
		/// <summary>
		/// Gets the specified VAR entry
		/// </summary>
		/// <param name="Index"> The entry index </param>
		/// <param name="stVAREntry"> The entry information </param>
		/// <returns></returns>
		public bool GetVAREntry(int Index, out VAREntry stVAREntry)
		{			
			// The out parameter must be assigned before the early return. An index out of range
			// returns these defaults, with device type 128.
			stVAREntry.m_usDeviceCode = 0;
			stVAREntry.m_usDataType = 0;
			stVAREntry.m_ulAddress = 0;
			stVAREntry.m_usWorkSheet = 0;
			stVAREntry.m_ulVarNameOffset = 0;
			stVAREntry.m_usVarNameLength = 0;
			stVAREntry.m_strVarName = "";
			stVAREntry.m_ulCommentOffset = 0;
			stVAREntry.m_usCommentLength = 0;
			stVAREntry.m_strComment = "";
			stVAREntry.m_ucDeviceType = 128;
			stVAREntry.m_ucBitPosition = 0;
			if (Index >= m_VAREntryCount)
				return false;
			stVAREntry = new VAREntry();

			int iVAREntryBase = m_VAREntryBase + Index * VAR_ENTRY_SIZE;
			// Name and comment offsets are byte offsets from the end of the entry table. Lengths
			// are in characters of 2 bytes each.
			int iVARNameStart = m_VAREntryBase + (VAR_ENTRY_SIZE * m_VAREntryCount);
			

			// Get device cord
			stVAREntry.m_usDeviceCode = BitConverter.ToUInt16(m_VARData, iVAREntryBase + VAR_ENTRY_DEVICE_CODE_OFFSET);

			// Get data type
			stVAREntry.m_usDataType = BitConverter.ToUInt16(m_VARData, iVAREntryBase + VAR_ENTRY_DATA_TYPE_OFFSET);
			
			// Get device address
			stVAREntry.m_ulAddress = BitConverter.ToUInt32(m_VARData, iVAREntryBase + VAR_ENTRY_ADDRESS_OFFSET);

			// Get SheetID
			stVAREntry.m_usWorkSheet = BitConverter.ToUInt16(m_VARData, iVAREntryBase + VAR_ENTRY_WORKSHEET_ID_OFFSET);

			// Get variable name length
			stVAREntry.m_usVarNameLength = BitConverter.ToUInt16(m_VARData, iVAREntryBase + VAR_ENTRY_VAR_LENGTH_OFFSET);
			
			// Get variable name offset
			stVAREntry.m_ulVarNameOffset = BitConverter.ToUInt32(m_VARData, iVAREntryBase + VAR_ENTRY_VAR_POINTER_OFFSET);

			// Get Comment length
			stVAREntry.m_usCommentLength = BitConverter.ToUInt16(m_VARData, iVAREntryBase + VAR_ENTRY_COMMENT_LENGTH_OFFSET);
			
			// Get Comment offset
			stVAREntry.m_ulCommentOffset = BitConverter.ToUInt32(m_VARData,  iVAREntryBase + VAR_ENTRY_COMMENT_POINTER_OFFSET);

			// Get device type
			stVAREntry.m_ucDeviceType = m_VARData[iVAREntryBase + VAR_ENTRY_DEVICE_TYPE_OFFSET];
			stVAREntry.m_ucBitPosition = m_VARData[iVAREntryBase + VAR_ENTRY_BIT_POS_OFFSET];

            // Get variable name
			for (int iter=0; iter < stVAREntry.m_usVarNameLength; iter++)
			{
				char chVal = BitConverter.ToChar(m_VARData, iVARNameStart + (int)stVAREntry.m_ulVarNameOffset + (iter * 2));
				stVAREntry.m_strVarName += chVal;
			}
            
			// Get Comment
			for (int iter=0; iter < stVAREntry.m_usCommentLength; iter++)
			{
				char chVal = BitConverter.ToChar(m_VARData, iVARNameStart + (int)stVAREntry.m_ulCommentOffset + (iter * 2));
				stVAREntry.m_strComment += chVal;
			}


			return true;
		}

		//=============================================================================
		/// <summary>
		/// Create a new Var file
		/// </summary>
		/// <param name="usModel">Model of the PLC</param>
		/// <param name="strName">Var file Name</param>
		/// <param name="usCounter">File Counter</param>
		/// <param name="byFileData"> Var file data </param>
		/// <returns></returns>
        public bool CreateVARFile(UInt16 usModel, string strName, UInt16 usCounter, out byte[] byFileData)
        {
            UInt16 usWorkSheet = 0;

            UInt16 usDataType = 0;
            UInt16 usSubItems = 0;
            UInt16 usEntries = 0;

		   // Store byFileData headerInformation
                      
			// Get Header Size - Fixed Size
			uint ulVarSize = VAR_HEADER_SIZE;

			//Create
			byFileData = new byte[ulVarSize];

			//Model number
			BitConverter.GetBytes(usModel).CopyTo(byFileData, VAR_HEADER_MODEL_OFFSET);

			//usCounter
			BitConverter.GetBytes(usCounter).CopyTo(byFileData, VAR_HEADER_COUNTER_OFFSET);

			//Var name            
			char[] chArrName = strName.ToCharArray();
			// Only the name field, offsets 4..67, is cleared. A name longer than 32 characters
			// would write past it into the size and count fields.
			for (int iter=VAR_HEADER_NAME_OFFSET; iter < VAR_HEADER_SIZE_OFFSET; iter++)
				byFileData[iter] = 0;
			for (int iter=0; iter < chArrName.Length; iter++)
			{
				UInt16 usBytes = chArrName[iter];
				BitConverter.GetBytes(usBytes).CopyTo(byFileData, VAR_HEADER_NAME_OFFSET + (iter * 2));
			}

			//Var Size
			BitConverter.GetBytes(ulVarSize-VAR_HEADER_WORKSHEET_COUNT_OFFSET).CopyTo(byFileData, VAR_HEADER_SIZE_OFFSET);

			//WorkSheet Count
			BitConverter.GetBytes(usWorkSheet).CopyTo(byFileData, VAR_HEADER_WORKSHEET_COUNT_OFFSET);

			//DataCount
			BitConverter.GetBytes(usDataType).CopyTo(byFileData, VAR_HEADER_DATA_COUNT_OFFSET);

			//SubItemCount
			BitConverter.GetBytes(usSubItems).CopyTo(byFileData, VAR_HEADER_SUBITEM_COUNT_OFFSET);
            
			// Entry Count
			BitConverter.GetBytes(usEntries).CopyTo(byFileData, VAR_HEADER_ENTRY_COUNT_OFFSET);

			return true;
        }


		//=============================================================================
		/// <summary>
		/// Save the variable entry information to the EXT file
		/// </summary>
		/// <param name="VAREntryList"> An array of VARsEntries Data</param>
		/// <returns> true - Success, false - Fail </returns>
        public bool SaveVARFile(VAREntry[] VAREntryList)
        {
            // The entry count and all section sizes come from the current in-memory lists. The
            // counts are written as 16-bit values, so counts above 65535 wrap around.
            m_VAREntryCount = VAREntryList.Length;
            byte[] byFileData;
            UInt16 usEntries = (UInt16)m_VAREntryCount;
            UInt16 usWorkSheet = (UInt16)m_stWorkSheetList.Length;
            UInt16 usDataType = (UInt16)(m_stDataTypeList.Length - m_StandardDataTypesCount);
            UInt16 usSubItems = 0;
            UInt16 usSubItemsOffset = 0;
                       
            // Count the sub items of the structures
            for (int iter = m_StandardDataTypesCount; iter < m_stDataTypeList.Length; iter++)
            {
                // Only structures contribute sub-item records. Arrays keep their start index in
                // the same field and write none.
                if (m_stDataTypeList[iter].m_usArraySize == 0 && m_stDataTypeList[iter].m_sSubItemsInfo > 0)
                {
                    usSubItems += (UInt16)m_stDataTypeList[iter].m_sSubItemsInfo;
                }
            }

            //Create an arrays for the Entry text so that it can be placed in the Data area of the Ext file.
            UInt16[] usEntryLengths = new UInt16[m_VAREntryCount];
            UInt16[] usCommentLength = new UInt16[m_VAREntryCount];

            UInt32 ulEntryTextLenght = 0;
            
            for (int iter = 0; iter < m_VAREntryCount; iter++)
            {
                // Get the length of the string
                usEntryLengths[iter] = (UInt16)VAREntryList[iter].m_strVarName.Length;
                if (VAREntryList[iter].m_strComment != null)
                {
                    usCommentLength[iter] = (UInt16)VAREntryList[iter].m_strComment.Length;
                }
                else
                {
                    usCommentLength[iter] = 0;
                    // A null comment is stored as empty, so the write loop below can iterate over
                    // it.
                    VAREntryList[iter].m_strComment = "";
                }

                /*2007/09/05
                 * The Length of the Variable name and comment length in the VAR file must take 
                 * into account that the compiler uses 16-bit characters but 2-byte characters 
                 * on the other platforms
                 * This means that the variable name length must be x2 to give its true size
                 * See issue #49962*/
                ulEntryTextLenght += (UInt32)(usEntryLengths[iter] * 2) + (UInt32)(usCommentLength[iter] * 2);
            }

            

			// ===========================
			// Calculate Sizes
			// ===========================

            UInt32 ulWorkSheetSize = (UInt32)(usWorkSheet * (UInt16)VAR_WORKSHEET_SIZE);

            // The products are computed as int before the cast, so 16-bit counts times the record
            // sizes cannot overflow.
            UInt32 ulDataTypesSize = (UInt32)(usDataType * (UInt16)VAR_DATA_TYPE_SIZE);

            UInt32 ulSubItemsSize = (UInt32)(usSubItems * (UInt16)VAR_DATA_TYPE_SUB_ITEM_SIZE);

            UInt32 ulEntriesSize = (UInt32)(VAR_ENTRY_SIZE * m_VAREntryCount);

			/*2007/09/05
			 * The initial size of the file should include the header length
			 * See issue #49962*/
			UInt32 ulVarSize = VAR_HEADER_SIZE + ulWorkSheetSize + ulDataTypesSize +
                                                ulSubItemsSize + ulEntriesSize + ulEntryTextLenght;

            // Make sure the size is %4
            if ((ulVarSize % 4) != 0)
            {
                // The total is padded up to a multiple of 4. For example, 118 bytes becomes 120.
                // The padding stays zero.
                ulVarSize = ulVarSize + (4 - (ulVarSize % 4));
            }
            
            // Make sure Check we have the room in the EXT file.
            if (!m_EXTFile.CheckEXTFileSize(m_usModel, ulVarSize))
            {
                MessageBox.Show(m_rmString.GetString("VAR_MSG_FILE_SIZE"), m_rmString.GetString("VAR_TITLE_FILE_SAVE_ERROR"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

			// Create byFileData of the Var file
            byFileData = new byte[ulVarSize];

            // Store byFileData headerInformation
            //Model number
            BitConverter.GetBytes(m_usModel).CopyTo(byFileData, VAR_HEADER_MODEL_OFFSET);
            
            // m_usCounter
            BitConverter.GetBytes(m_usCounter).CopyTo(byFileData, VAR_HEADER_COUNTER_OFFSET);

            //Var name
            int iterat;
            for (iterat = 0; iterat < m_chVARFileName.Length; iterat++)
            {
                UInt16 usBytes = m_chVARFileName[iterat];
                BitConverter.GetBytes(usBytes).CopyTo(byFileData, VAR_HEADER_NAME_OFFSET + (iterat * 2));
            }

            //Var Size
            BitConverter.GetBytes(ulVarSize-VAR_HEADER_WORKSHEET_COUNT_OFFSET).CopyTo(byFileData, VAR_HEADER_SIZE_OFFSET);

            //WorkSheet Count
            BitConverter.GetBytes(usWorkSheet).CopyTo(byFileData, VAR_HEADER_WORKSHEET_COUNT_OFFSET);

            //DataCount
            BitConverter.GetBytes(usDataType).CopyTo(byFileData, VAR_HEADER_DATA_COUNT_OFFSET);

            //SubItemCount
            BitConverter.GetBytes(usSubItems).CopyTo(byFileData, VAR_HEADER_SUBITEM_COUNT_OFFSET);
            
            // Entry Count
            BitConverter.GetBytes(usEntries).CopyTo(byFileData, VAR_HEADER_ENTRY_COUNT_OFFSET);

            // Store byFileData the WorkSheets information
            // Set offset value of the worksheets list
            int iWorkSheetBase = VAR_HEADER_BASE + VAR_HEADER_SIZE;
            
            iterat = 0;
            char[] charsName;
            for (int i = 0; i < m_stWorkSheetList.Length; i++)
            {
                charsName = m_stWorkSheetList[i].m_strConfigurationName.ToCharArray();

                for (int iter = 0; iter < charsName.Length; iter++)
                {
                    // Names are written with no terminator. The zero-filled new array supplies the
                    // null that the loader stops at when a name is shorter than its field.
                    BitConverter.GetBytes(charsName[iter]).CopyTo(byFileData, iWorkSheetBase + VAR_WORKSHEET_CONFIG_OFFSET + (iter * 2));
                }

                charsName = m_stWorkSheetList[i].m_strResourceName.ToCharArray();

                for (int iter = 0; iter < charsName.Length; iter++)
                {
                    BitConverter.GetBytes(charsName[iter]).CopyTo(byFileData, iWorkSheetBase + VAR_WORKSHEET_RESOURCE_OFFSET + (iter * 2));
                }

                charsName = m_stWorkSheetList[i].m_strWorkSheetName.ToCharArray();

                for (int iter = 0; iter < charsName.Length; iter++)
                {
                    BitConverter.GetBytes(charsName[iter]).CopyTo(byFileData, iWorkSheetBase + (iter * 2));
                }

                iWorkSheetBase += VAR_WORKSHEET_SIZE;
            }

            // Data types follow the worksheets
            int iDataTypeBase = iWorkSheetBase;

            for (int i = m_StandardDataTypesCount; i < m_stDataTypeList.Length; i++)
            {
                Int16 iThisSubItemsCount = m_stDataTypeList[i].m_sSubItemsInfo;
                BitConverter.GetBytes((UInt16)iThisSubItemsCount).CopyTo(byFileData, iDataTypeBase + VAR_DATA_THIS_SUB_ITEM_COUNT_OFFSET);
                // The sub-item list index is the running total of the members of the structures
                // before this one. For example, structures with 3 and 2 members get indexes 0 and
                // 3. Arrays do not advance it.
                BitConverter.GetBytes(usSubItemsOffset).CopyTo(byFileData, iDataTypeBase + VAR_DATA_SUB_ITEM_LIST_INDEX_OFFSET);
                if (m_stDataTypeList[i].m_usArraySize == 0)
                    usSubItemsOffset += (UInt16)iThisSubItemsCount;


                // Copy name
                charsName = m_stDataTypeList[i].m_strName.ToCharArray();

                for (int iter = 0; iter < charsName.Length; iter++)
                {
                    BitConverter.GetBytes(charsName[iter]).CopyTo(byFileData, iDataTypeBase + VAR_DATA_TYPE_NAME_OFFSET + (iter * 2));
                }

                UInt16 usArraySize = m_stDataTypeList[i].m_usArraySize;
                BitConverter.GetBytes(usArraySize).CopyTo(byFileData, iDataTypeBase + VAR_DATA_TYPE_ARRAY_SIZE_OFFSET);

                UInt16 usArrayType = m_stDataTypeList[i].m_usArrayType;
                BitConverter.GetBytes(usArrayType).CopyTo(byFileData, iDataTypeBase + VAR_DATA_TYPE_ARRAY_TYPE_OFFSET);

                UInt16 usDataTypeSize = m_stDataTypeList[i].m_usDataTypeSize;
                BitConverter.GetBytes(usDataTypeSize).CopyTo(byFileData, iDataTypeBase + VAR_DATA_TYPE_SIZE_OFFSET);

                iDataTypeBase += VAR_DATA_TYPE_SIZE;
            }

            // Sub items follow the data types
            int iSubItemBase = iDataTypeBase;

            // The sub-items are written in the same type order the loader reads them in, so each
            // structure gets its members back.
            for (int i = m_StandardDataTypesCount; i < m_stDataTypeList.Length; i++)
            {
                Int16 iThisSubItemsCount = m_stDataTypeList[i].m_sSubItemsInfo;

                if (m_stDataTypeList[i].m_usArraySize == 0 && iThisSubItemsCount > 0)
                {
                    for (int iter = 0; iter < iThisSubItemsCount; iter++)
                    {
                        UInt16 usSubitemDataType = m_stDataTypeList[i].m_stSubItems[iter].m_usDataType;
                        BitConverter.GetBytes(usSubitemDataType).CopyTo(byFileData, iSubItemBase + VAR_SUB_ITEM_DATA_TYPE_OFFSET);

                        UInt16 usWordOffset = m_stDataTypeList[i].m_stSubItems[iter].m_usWordOffset;
                        BitConverter.GetBytes(usWordOffset).CopyTo(byFileData, iSubItemBase + VAR_SUB_ITEM_WORD_OFFSET_OFFSET);

                        UInt16 usBitOffset = m_stDataTypeList[i].m_stSubItems[iter].m_usBitOffset;
                        BitConverter.GetBytes(usBitOffset).CopyTo(byFileData, iSubItemBase + VAR_SUB_ITEM_BIT_OFFSET_OFFSET);

                        // Get Name
                        charsName = m_stDataTypeList[i].m_stSubItems[iter].m_strName.ToCharArray();
                        for (int iter2 = 0; iter2 < charsName.Length; iter2++)
                        {
                            BitConverter.GetBytes(charsName[iter2]).CopyTo(byFileData, iSubItemBase + VAR_SUB_ITEM_NAME_OFFSET + (iter2 * 2));
                        }

                        iSubItemBase += VAR_DATA_TYPE_SUB_ITEM_SIZE;
                    }
                }
            }

            // Get start 32-bit address of the variable name record
            int iVarNameBase = iSubItemBase + (m_VAREntryCount * VAR_ENTRY_SIZE);

            UInt32 ulVarNameOffset = 0;

			//Store the entries into the ext file
            for (int iter = 0; iter < m_VAREntryCount; iter++)
            {     
				// Set device code
				BitConverter.GetBytes(MakeDeviceCode(iter)).CopyTo(byFileData, iSubItemBase + VAR_ENTRY_DEVICE_CODE_OFFSET);

                // Set device type
                BitConverter.GetBytes(VAREntryList[iter].m_usDataType).CopyTo(byFileData, iSubItemBase + VAR_ENTRY_DATA_TYPE_OFFSET);

                // Set device address
                BitConverter.GetBytes(VAREntryList[iter].m_ulAddress).CopyTo(byFileData, iSubItemBase + VAR_ENTRY_ADDRESS_OFFSET);

                // Set variable name offset
                BitConverter.GetBytes(ulVarNameOffset).CopyTo(byFileData, iSubItemBase + VAR_ENTRY_VAR_POINTER_OFFSET);

                // Set variable name length
                BitConverter.GetBytes(usEntryLengths[iter]).CopyTo(byFileData, iSubItemBase + VAR_ENTRY_VAR_LENGTH_OFFSET);

				// Write variable name 
				// 2007/09/05: The encoding of the string in the ext file should be Unicode
				foreach (char ch in VAREntryList[iter].m_strVarName.ToCharArray())
				{
					BitConverter.GetBytes(ch).CopyTo(byFileData, iVarNameBase);
					iVarNameBase += 2;
					ulVarNameOffset += 2;
				}

                // Set SheetID
                BitConverter.GetBytes(VAREntryList[iter].m_usWorkSheet).CopyTo(byFileData, iSubItemBase + VAR_ENTRY_WORKSHEET_ID_OFFSET);

                // Set Comment offset
                BitConverter.GetBytes(ulVarNameOffset).CopyTo(byFileData, iSubItemBase + VAR_ENTRY_COMMENT_POINTER_OFFSET);

                // Set Comment length
                BitConverter.GetBytes(usCommentLength[iter]).CopyTo(byFileData, iSubItemBase + VAR_ENTRY_COMMENT_LENGTH_OFFSET);

                // Set Comment
                foreach (char ch in VAREntryList[iter].m_strComment.ToCharArray())
                {
                    BitConverter.GetBytes(ch).CopyTo(byFileData, iVarNameBase);
                    iVarNameBase += 2;
                    ulVarNameOffset += 2;
                }

                // Set device type and Bit position
                byFileData[iSubItemBase + VAR_ENTRY_DEVICE_TYPE_OFFSET] = VAREntryList[iter].m_ucDeviceType;
                byFileData[iSubItemBase + VAR_ENTRY_BIT_POS_OFFSET] = VAREntryList[iter].m_ucBitPosition;

                // iSubItemBase now walks the entry records. Entry i is at the end of the sub-items
                // plus i * 24.
                iSubItemBase += VAR_ENTRY_SIZE;
            }

            //Write byte data to EXT file
            m_EXTFile.SetExtFileData(m_usModel, byFileData);

            return true;
        }

        /// <summary>
        /// Variable entries are tagged by setting the top bit over the entry index. For example,
        /// entry 5 becomes 0x8005. BRAVOLIN_VAR_ENTRY_MASK (0x7FFF) takes the index back out. An
        /// index above 0x7FFF would spill into the tag bit.
        /// </summary>
        private UInt16 MakeDeviceCode(int EntryID)
        {
            // The entry index is combined with the 0x8000 variable tag.
            return (UInt16)(EntryID | BRAVOLIN_VAR_VARIABLE_MASK);
        }

        public bool AddDataType(bool bArray, string[] strDataType, out bool bDataTypeModified, out int NewDataTypeIndex)
        {
            string strError = "";

            // Errors are shown as message boxes, and an existing name prompts the user before it
            // is replaced.
            return AddDataType(bArray, strDataType, out bDataTypeModified, out NewDataTypeIndex, true, out strError);
        }//End of AddDataType()

		//=============================================================================
		/// <summary>
		/// Add the data type information to the EXT file
		/// </summary>
		/// <param name="bArray">Data type status</param>
		/// <param name="strDataType">Data type's name</param>
		/// <param name="bDataTypeModified">Modified or not(true - Success, false - Fail)</param>
		/// <param name="NewDataTypeIndex">New index of data type</param>
		/// <param name="bShowErrors"></param>
		/// <param name="strError"></param>
		/// <returns>(true - Success, false - Fail) </returns>
        public bool AddDataType(bool bArray, string[] strDataType, out bool bDataTypeModified, out int NewDataTypeIndex,
                                        bool bShowErrors, out string strError)
        {    
	        strError = "";                     
            bDataTypeModified = false;
            NewDataTypeIndex = m_DataTypeCount;
            int NewDataTypeCount = m_DataTypeCount + 1;
            // ValidateDataTypeName may redirect the index and count to an existing type of the
            // same name.
            if (!ValidateDataTypeName(strDataType[0], bShowErrors, out strError, ref NewDataTypeIndex, ref NewDataTypeCount))
            {
                return false;
            }

            VARDataType[] stNewDataTypeList = new VARDataType[NewDataTypeCount];
            // The existing types keep their indexes. A new type is appended at the old count. A
            // type being replaced keeps its index and is reset to empty before it is filled.
            m_stDataTypeList.CopyTo(stNewDataTypeList, 0);
            stNewDataTypeList[NewDataTypeIndex].m_strName = "";
            stNewDataTypeList[NewDataTypeIndex].m_stSubItems = null;
            stNewDataTypeList[NewDataTypeIndex].m_usArraySize = 0;
            stNewDataTypeList[NewDataTypeIndex].m_usArrayType = 0;
            stNewDataTypeList[NewDataTypeIndex].m_usDataTypeSize = 0;
            stNewDataTypeList[NewDataTypeIndex].m_usSubItemListIndex = 0;
            stNewDataTypeList[NewDataTypeIndex].m_sSubItemsInfo = 0;

            if (bArray)
            {
                // The array layout is [name, start, end, element type name]. CopyArrayData
                // requires exactly four elements, while validation only requires at least four.
                if (!ValidateArrayElement(strDataType, bShowErrors, out strError))
                {
                    return false;
                }

                if (!this.CopyArrayData(ref stNewDataTypeList[NewDataTypeIndex], strDataType, bShowErrors, out strError))
                {
                    return false;
                }
            }
            else
            {
                // The structure members are validated before anything is copied, so a rejected
                // definition never reaches the new list.
                if (!this.ValidateStructSubItemInfo(strDataType, bShowErrors, out strError))
                {
                    return false;
                }

                if (!this.CopyStructData(ref stNewDataTypeList[NewDataTypeIndex], strDataType, bShowErrors, out strError))
                {
                    return false;
                }
            }

            // The name table is updated before the list is swapped. Both are updated only after
            // every validation has passed, so a failure leaves the previous state unchanged.
            m_TblDataTypes[strDataType[0]] = NewDataTypeIndex;

            // Release memory of the previous arrays
            this.m_stDataTypeList = null;

            // Copy the new arrays
            this.m_stDataTypeList = (VARDataType[])stNewDataTypeList.Clone();

            this.m_DataTypeCount = NewDataTypeCount;
            bDataTypeModified = true;

            return true;
        }

		//=============================================================================
		/// <summary>
		/// Create a new array data type structure
		/// </summary>
		/// <param name="destData">A new array data</param>
		/// <param name="srcDataType">A new data type information</param>
		/// <param name="bShowErrors"></param>
		/// <param name="strError"></param>
		/// <returns>true -Success, false - Fail</returns>
        private bool CopyArrayData(ref VARDataType destData, string[] srcDataType, bool bShowErrors, out string strError)
        {
            strError = "";
            if (srcDataType == null)
            {
                return false;
            }

            // Only the exact four-element layout is accepted. Failure here returns false with an
            // empty error text and no message.
            if (srcDataType.Length != 4)
            {
                return false;
            }

            // Get start offset, end offset of the element and element data type
            int iStart = int.Parse(srcDataType[1]);
            int iEnd = int.Parse(srcDataType[2]);

            // Get data type name
            destData.m_strName = srcDataType[0];

            // Get start offset of the element
            destData.m_sSubItemsInfo = (short)iStart;

            // Set element data size
            destData.m_usArraySize = (ushort)(iEnd - iStart + 1);

            // Set Datatype
            destData.m_usArrayType = (ushort)((int)m_TblDataTypes[srcDataType[3]]);

            // Calculate array datatype size
            decimal decSize = this.CalcArrayDataTypeSize(destData.m_usArraySize, srcDataType[3]);
            // The size must be between 1 and 65534 words. An array of a zero-size type, or one too
            // large, is rejected.
            if (!ValidateDataTypeSize(decSize, bShowErrors, out strError))
            {
                return false;
            }
            destData.m_usDataTypeSize = (ushort)decSize;

            return true;
        }

		//=============================================================================
		/// <summary>
		/// Create a new structure data type structure
		/// </summary>
		/// <param name="destData">A new structure data</param>
		/// <param name="srcDataType">A new data type information</param>
		/// <param name="bShowErrors"></param>
		/// <param name="strError"></param>
		/// <returns>true - Success, false - Fail</returns>
        private bool CopyStructData(ref VARDataType destData, string[] srcDataType, bool bShowErrors, out string strError)
        {
            strError = "";
            if (srcDataType == null)
            {
                return false;
            }

            if (srcDataType.Length < 3)
            {
                return false;
            }

            // Create SubItems list
            int iSubItemCount = (srcDataType.Length - 1) / 2;
            destData.m_stSubItems = new VARSubItem[iSubItemCount];

            // Copy name
            destData.m_strName = srcDataType[0];

            // Copy SubItems information
            for (int iter = 0; iter < iSubItemCount; iter++)
            {
                // Member types are stored as indexes into m_stDataTypeList, looked up by name. The
                // name must already be in m_TblDataTypes; ValidateStructSubItemInfo checks this
                // first.
                destData.m_stSubItems[iter].m_usDataType = (UInt16)((int)m_TblDataTypes[srcDataType[iter*2+2]]);
                destData.m_stSubItems[iter].m_strName = srcDataType[iter*2+1];
                // Offsets are left at zero here and filled in by CalculateDataTypeOffsets.
                destData.m_stSubItems[iter].m_usWordOffset = 0;
                destData.m_stSubItems[iter].m_usBitOffset = 0;
            }

            destData.m_sSubItemsInfo = (short)iSubItemCount;

            // Offsets are assigned to a copy that is then written back over destData. The returned
            // word count becomes the type size.
            decimal decStructSize = this.CalculateDataTypeOffsets(destData, out destData);
            if (!ValidateDataTypeSize(decStructSize, bShowErrors, out strError))
            {
                return false;
            }

            destData.m_usDataTypeSize = (ushort)decStructSize;

            return true;
        } //End of CopyStructData()

		//=============================================================================
		/// <summary>
		/// Validation of data type size
		/// </summary>
		/// <param name="dataTypeSize">the size of data</param>
		/// <param name="showError">error status</param>
		/// <param name="err">error information text</param>
		/// <returns>true - Success, false - Fail</returns>
        private bool ValidateDataTypeSize(decimal dataTypeSize, bool showError, out string err)
        {
			err = string.Empty;

            // DATA_SIZE_MAX itself is rejected, so sizes must stay below 65535 words.
            if ((dataTypeSize <= 0) || (BRAVOLIN_VARFile.DATA_SIZE_MAX <= dataTypeSize))
            {
                if (showError)
                {
                    MessageBox.Show(m_rmString.GetString("VAR_MSG_DATATYPE_SIZE_ERROR"), m_rmString.GetString("VAR_TITLE_STRUCTURE_ERROR"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
				err = m_rmString.GetString("VAR_MSG_DATATYPE_SIZE_ERROR");
                return false;
            }

            return true;
        }

		//=============================================================================
		/// <summary>
		/// Validation of structure subitem data
		/// </summary>
		/// <param name="strDataType">SubItem array data</param>
		/// <param name="bShowErrors">Error status</param>
		/// <param name="strError">Error message</param>
		/// <returns>true - Success, false - Fail</returns>
        public bool ValidateStructSubItemInfo(string[] strDataType, bool bShowErrors, out string strError)
        {
			strError = string.Empty;
            if ((strDataType == null) || (strDataType.Length < 3))
            {
                if (bShowErrors)
                {
                    MessageBox.Show(m_rmString.GetString("VAR_MSG_STRUCTURE_FORMAT"), m_rmString.GetString("VAR_TITLE_STRUCTURE_ERROR"), 
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
				strError = m_rmString.GetString("VAR_MSG_STRUCTURE_FORMAT"); 
                return false;
            }

            // Members are checked one by one against the names before them, so duplicate member
            // names are rejected.
            int iSubItemCount = (strDataType.Length - 1) / 2;

            VARSubItem[] stDataTypeSubItem = new VARSubItem[iSubItemCount];

            for (int i = 0; i < iSubItemCount; i++ )
            {
                // Get type name
                string strTypeName = strDataType[i * 2 + 2];
                                
                // Check name is valid
                if (!IsValidVarName(strDataType[i * 2 + 1]))
                {
                    if (bShowErrors)
                    {
                        MessageBox.Show(m_rmString.GetString("VAR_MSG_STRUCTURE_NAME"), m_rmString.GetString("VAR_TITLE_STRUCTURE_ERROR"),
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
					strError = m_rmString.GetString("VAR_MSG_STRUCTURE_NAME"); 
                    return false;
                }
                
                // Check there is no repeat items.
                for (int j = 0; j < i; j++)
                {
                    if (stDataTypeSubItem[j].m_strName == strDataType[i * 2 + 1])
                    {
                        if (bShowErrors)
                        {
                            MessageBox.Show(m_rmString.GetString("VAR_MSG_STRUCTURE_NAME"), m_rmString.GetString("VAR_TITLE_STRUCTURE_ERROR"),
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
						strError = m_rmString.GetString("VAR_MSG_STRUCTURE_NAME"); 
                        return false;
                    }
                }
                
                // Check data type array
                if (!m_TblDataTypes.ContainsKey(strTypeName))
                {
                    if (bShowErrors)
                    {
                        MessageBox.Show(m_rmString.GetString("VAR_MSG_STRUCTURE_DATA_TYPE"), m_rmString.GetString("VAR_TITLE_STRUCTURE_ERROR"),
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
					strError = m_rmString.GetString("VAR_MSG_STRUCTURE_DATA_TYPE"); 
                    return false;
                }                
                
                // Check the data type is in the loop
                if (!IsValidSubElementDataType(strDataType[0], strTypeName))
                {
                    if (bShowErrors)
                    {
                        MessageBox.Show(m_rmString.GetString("VAR_MSG_STRUCTURE_RECURSION"), m_rmString.GetString("VAR_TITLE_STRUCTURE_ERROR"),
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
					strError = m_rmString.GetString("VAR_MSG_STRUCTURE_RECURSION"); 
                    return false;
                }
                
                // Check for the String in the sub item
                stDataTypeSubItem[i].m_usDataType = (UInt16)((int)m_TblDataTypes[strTypeName]);
                if (stDataTypeSubItem[i].m_usDataType == (UInt16)DRV_BRAVOLIN_VAR_DATA_TYPES.BRAVOLIN_VAR_DATA_TYPE_STRING)
                {
                    if (bShowErrors)
                    {
                       MessageBox.Show(m_rmString.GetString("VAR_MSG_STRUCTURE_STRING"), m_rmString.GetString("VAR_TITLE_STRUCTURE_ERROR"),
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
					strError = m_rmString.GetString("VAR_MSG_STRUCTURE_STRING"); 
                    return false;
                }
                
                // The name is recorded only after all the checks pass. This is what the duplicate
                // check compares against for later members.
                stDataTypeSubItem[i].m_strName = strDataType[i * 2 + 1];
                continue;
            }

            return true;
        }

		//=============================================================================
		/// <summary>
		/// Validate an array element dimension.(32768 margin)
		/// </summary>
		/// <param name="start">Start element number</param>
		/// <param name="end">End element number</param>
		/// <returns>true - Success, false - Fail</returns>
        public bool CheckArrayElementRange(int start, int end)
        {
			// A dimension is limited to 32768 elements even though both ends may span the full
			// Int16 range. For example, -32768..-1 passes, while -32768..0 fails with 32769
			// elements.
			int iDimension = end - start + 1;
			if ((start < BRAVOLIN_VARFile.START_ARRAY_MIN_ELEMENT_NO) || (start > BRAVOLIN_VARFile.END_ARRAT_MAX_ELEMENT_NO) ||
				(end < BRAVOLIN_VARFile.START_ARRAY_MIN_ELEMENT_NO) || (end > BRAVOLIN_VARFile.END_ARRAT_MAX_ELEMENT_NO) ||		
				(iDimension <= 0) || (iDimension > 32768))
			{
				return false;
			}

			return true;
        }

		//=============================================================================
		/// <summary>
		/// Validation of a new data type name
		/// </summary>
		/// <param name="dataTypeName">Data type name</param>
		/// <param name="showError"></param>
		/// <param name="err"></param>
		/// <param name="newDataTypeIndex"></param>
		/// <param name="newDataTypeCount"></param>
		/// <returns>true - Success, false - Fail</returns>
        private bool ValidateDataTypeName(string dataTypeName, bool showError, out string err,
                                                            ref int newDataTypeIndex, ref int newDataTypeCount)
        {
			err = string.Empty;
			//Check the Data Name is valid
            // Valid character is a-z and _ = under score 
            // The value - under score must be followed by the value a-z.
            if (!IsValidVarName(dataTypeName))
            {
                if (showError)
                {
                    MessageBox.Show(m_rmString.GetString("VAR_MSG_ILLEGAL_VAR_NAME"), m_rmString.GetString("VAR_TITLE_STRUCTURE_ERROR"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
				err = m_rmString.GetString("VAR_MSG_ILLEGAL_VAR_NAME"); 
                return false;
            }

			// Check for double ups (other than the edited type keeping its own name)
			if (m_TblDataTypes.Contains(dataTypeName) && (int)m_TblDataTypes[dataTypeName] != newDataTypeIndex)
			{
				if (showError)
				{
					string strData = dataTypeName + "\n" + m_rmString.GetString("VAR_MSG_STRUCTURE_EXISTS");

					DialogResult Result = MessageBox.Show(strData, m_rmString.GetString("VAR_TITLE_STRUCTURE_WARNING"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
					if (Result != DialogResult.Yes)
					{
						return false;
					}
				}

				// If the name already exists, the caller overwrites that entry in place. The index
				// becomes the existing one and the count does not grow. When errors are shown, the
				// user must confirm first. When they are not shown, the overwrite happens with no
				// prompt.
				newDataTypeIndex = (int)m_TblDataTypes[dataTypeName];
				newDataTypeCount = m_DataTypeCount ;
			}
			
			return true;
        } //End of ValidateDataTypeName()

		//=============================================================================
		/// <summary>
		/// Validate the array element values
		/// </summary>
		/// <param name="dataType">Array element datatype</param>
		/// <param name="showErrors">error status</param>
		/// <param name="err">error text</param>
		/// <returns>true - Success, false - Fail</returns>
        public bool ValidateArrayElement(string[] dataType, bool showErrors, out string err)
        {
			err = string.Empty;
            if (dataType == null || dataType.Length < 4)
            {
                if (showErrors)
                {
                    MessageBox.Show(m_rmString.GetString("VAR_MSG_STRUCTURE_FORMAT"), m_rmString.GetString("VAR_TITLE_STRUCTURE_ERROR"), 
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
				err = m_rmString.GetString("VAR_MSG_STRUCTURE_FORMAT"); 
                return false;
            }

            if (!m_TblDataTypes.Contains(dataType[3]))
            {
                if (showErrors)
                {
                    MessageBox.Show(m_rmString.GetString("VAR_MSG_STRUCTURE_DATA_TYPE"), m_rmString.GetString("VAR_TITLE_STRUCTURE_ERROR"), 
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
				err = m_rmString.GetString("VAR_MSG_STRUCTURE_DATA_TYPE"); 
                return false;
            }

            if (!IsValidSubElementDataType(dataType[0], dataType[3]))
            {
                if (showErrors)
                {
                    MessageBox.Show(m_rmString.GetString("VAR_MSG_STRUCTURE_RECURSION"), m_rmString.GetString("VAR_TITLE_STRUCTURE_ERROR"), 
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
				err = m_rmString.GetString("VAR_MSG_STRUCTURE_RECURSION"); 
                return false;
            }

            // STRING cannot be an element or member type, in arrays or in structures.
            if ((ushort)((int)m_TblDataTypes[dataType[3]]) == (ushort)DRV_BRAVOLIN_VAR_DATA_TYPES.BRAVOLIN_VAR_DATA_TYPE_STRING)
            {
                if (showErrors)
                {
                   MessageBox.Show(m_rmString.GetString("VAR_MSG_STRUCTURE_STRING"), m_rmString.GetString("VAR_TITLE_STRUCTURE_ERROR"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
				err = m_rmString.GetString("VAR_MSG_STRUCTURE_STRING"); 
                return false;
            }

			// Set dimension range
			int iStart = 0;
			int iEnd = 0;			
			try
			{
				iStart = int.Parse(dataType[1]);
				iEnd = int.Parse(dataType[2]);
			}
			catch (Exception)
			{
				// Text that does not parse is replaced by the full -32768..32767 range. That range
				// has 65536 elements, so CheckArrayElementRange rejects it and the dimension error
				// is reported.
				iStart = BRAVOLIN_VARFile.START_ARRAY_MIN_ELEMENT_NO;
				iEnd = BRAVOLIN_VARFile.END_ARRAT_MAX_ELEMENT_NO;
			}

			if (!(CheckArrayElementRange(iStart, iEnd)))
			{
				if (showErrors)
				{
					MessageBox.Show(m_rmString.GetString("VAR_MSG_STRUCTURE_DIMENSION"), m_rmString.GetString("VAR_TITLE_STRUCTURE_ERROR"),
										MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				err = m_rmString.GetString("VAR_MSG_STRUCTURE_DIMENSION"); 
				return false;
			}

            return true;
        } //End of ValidateArrayElement()

		//=============================================================================
		/// <summary>
		/// Calculate the array data structure size
		/// </summary>
		/// <param name="iElementSize">Element size</param>
		/// <param name="dataTypeName">Data type name</param>
		/// <returns>Array size</returns>
        public Decimal CalcArrayDataTypeSize (int iElementSize, string dataTypeName)
        {
            Decimal decDataTypeSize = 0;
            if (((ushort)((int)m_TblDataTypes[dataTypeName])) == (ushort)DRV_BRAVOLIN_VAR_DATA_TYPES.BRAVOLIN_VAR_DATA_TYPE_BOOL)
            {
                // Array of Bool
                decDataTypeSize = (iElementSize & 0xFFF0) >> 4;
                if ((iElementSize % 16) != 0)
                    decDataTypeSize++;
            }
            else if ((m_stDataTypeList[(int)m_TblDataTypes[dataTypeName]].m_usArraySize > 0) &&
                     (m_stDataTypeList[(int)m_TblDataTypes[dataTypeName]].m_usArrayType ==
                                (ushort)DRV_BRAVOLIN_VAR_DATA_TYPES.BRAVOLIN_VAR_DATA_TYPE_BOOL))
            {
                // Array of Array[..] of Bool
                UInt64 ulTmpSize = m_stDataTypeList[(int)m_TblDataTypes[dataTypeName]].m_usArraySize * 
                                     (UInt64)iElementSize;
                // An array whose elements are themselves BOOL arrays is sized as the total bit
                // count in words. For example, 3 elements of a 10-bit array make 30 bits, which is
                // 2 words.
                decDataTypeSize = (ulTmpSize & 0xFFFFFFF0) >> 4;
                if ((ulTmpSize % 16) != 0)
                    decDataTypeSize++;
            }
            else
            {
                // For any other element type, the size is the element type's stored size in words
                // times the element count.
                decDataTypeSize = m_stDataTypeList[(int)m_TblDataTypes[dataTypeName]].m_usDataTypeSize *
                                  iElementSize;
            }

            return decDataTypeSize;
        } //End of CalcArrayDataTypeSize()

        public bool EditArrayDataType(string[] newDataType, int modifyTypeIndex, out bool modified, bool showErrors, out string err)
        {
            modified = false;
			err = string.Empty;
            // m_DataTypeCount is passed by reference. An existing name sets it back to its own
            // value, and the count is never increased here. A name that matches a different
            // existing type makes modifyTypeIndex point at that other type, and that type is the
            // one overwritten.
            if (!ValidateDataTypeName(newDataType[0], showErrors, out err, ref modifyTypeIndex, ref m_DataTypeCount))
            {
                return false;
            }

            if (!ValidateArrayElement(newDataType, showErrors, out err))
            {
                return false;
            }

            VARDataType stNewDataType = m_stDataTypeList[modifyTypeIndex];
            string strOldName = m_stDataTypeList[modifyTypeIndex].m_strName;

            if (!CopyArrayData(ref stNewDataType, newDataType, showErrors, out err))
            {
                return false;
            }

            m_stDataTypeList[modifyTypeIndex] = stNewDataType;

            // The old name is removed before the new one is added, so keeping the same name does
            // not make Hashtable.Add throw a duplicate-key exception.
            m_TblDataTypes.Remove(strOldName);
            m_TblDataTypes.Add(newDataType[0], modifyTypeIndex);

            modified = true;
            return true;
        }//ENd of EditArrayDataType()

        public bool EditStructDataType(string[] newDataType, int dataTypeIndex, out bool modified, bool showErrors, out string err)
        {	       
            modified = false;
			err = string.Empty;
            if (!ValidateDataTypeName(newDataType[0], showErrors, out err, ref dataTypeIndex, ref m_DataTypeCount))
            {
                return false;
            }

            if (!ValidateStructSubItemInfo(newDataType, showErrors, out err))
            {
                return false;
            }

            VARDataType stNewDataType = m_stDataTypeList[dataTypeIndex];
            if (!CopyStructData(ref stNewDataType, newDataType, showErrors, out err))
            {
                return false;
            }

            string strOldName = m_stDataTypeList[dataTypeIndex].m_strName;
            m_stDataTypeList[dataTypeIndex] = stNewDataType;
            modified = true;

            // The table is updated only after the copy succeeds. A failed edit leaves both the
            // list and the name table unchanged.
            m_TblDataTypes.Remove(strOldName);
            m_TblDataTypes.Add(m_stDataTypeList[dataTypeIndex].m_strName, dataTypeIndex);

            return true;
        }//End of EditStructDataType()

        /////////////////////////////////////////////////////////////////////////////
        // Edits a new Data Type and applies the relevant updates that go with this.
        public bool EditDataType(bool bArray, string[] newDataType, int dataTypeIndex, out bool bDataTypeModified)
        {
            string strError = string.Empty;
            // Errors are always shown as message boxes on this path.
            if (bArray)
            {
                return this.EditArrayDataType(newDataType, dataTypeIndex, out bDataTypeModified, true, out strError);
            }
            else
            {
                return this.EditStructDataType(newDataType, dataTypeIndex, out bDataTypeModified, true, out strError);
            }
        } //End of EditDataType()       

		//=============================================================================
		/// <summary>
		/// Calculate the offset of data
		/// </summary>		
		/// <param name="stDataTypeIn">Datatype information</param>
		///	<param name="stDataType">Datatype information</param>		
		/// <returns>Data size</returns>
        private decimal CalculateDataTypeOffsets(VARDataType stDataTypeIn, out VARDataType stDataType)
        {
            // This must run only after the sub-item array, the sub-item count and the name are
            // set. Arrays, and structures with no members, return 0 and have no offsets computed.
            // Callers then reject the 0 size through ValidateDataTypeSize.
            stDataType = stDataTypeIn;

            // This function must be called after  m_iSubItemsCount, m_stSubItems[], and m_strName initialized.

            if ((stDataType.m_usArraySize != 0) || (stDataType.m_sSubItemsInfo == 0))
            {
                return 0;
            }

            decimal WordCount = 0;
            ushort usBits = 0;

            // 16 bit applications.
            for (int i = 0; i < stDataType.m_stSubItems.Length; i++)
            {
                // The first pass places only word-aligned members: nested structures and arrays of
                // them, and any member whose base type is two words long. Each gets its own word
                // offset. An odd-sized structure is rounded up to the next even word, so the
                // following member starts on a 32-bit border.
                if (((m_stDataTypeList[GetBaseDataType(stDataType.m_stSubItems[i].m_usDataType)].m_usArraySize == 0) &&
                     (m_stDataTypeList[GetBaseDataType(stDataType.m_stSubItems[i].m_usDataType)].m_sSubItemsInfo != 0) ||
                     m_stDataTypeList[GetBaseDataType(stDataType.m_stSubItems[i].m_usDataType)].m_usDataTypeSize == 2))
                {
                    stDataType.m_stSubItems[i].m_usWordOffset = (ushort)WordCount;

                    stDataType.m_stSubItems[i].m_usBitOffset = 0;

                    WordCount += m_stDataTypeList[stDataType.m_stSubItems[i].m_usDataType].m_usDataTypeSize;

                    //rounding to the 16-bit border.
                    if ((m_stDataTypeList[stDataType.m_stSubItems[i].m_usDataType].m_usDataTypeSize & 0x0001) == 1)
                    {
                        WordCount++;
                    }
                }
            }

            // 8 bit applications
            for (int i = 0; i < stDataType.m_stSubItems.Length; i++)
            {
                // The second pass places one-word members and arrays of BOOL after all the
                // two-word members. Ordering by size this way avoids gaps between two-word
                // members.
                if (((m_stDataTypeList[stDataType.m_stSubItems[i].m_usDataType].m_usArraySize != 0)
                     || (m_stDataTypeList[stDataType.m_stSubItems[i].m_usDataType].m_sSubItemsInfo <= 0)))
                {
                    if (GetBaseDataType(stDataType.m_stSubItems[i].m_usDataType) ==
                            (ushort)DRV_BRAVOLIN_VAR_DATA_TYPES.BRAVOLIN_VAR_DATA_TYPE_BOOL &&
                            (m_stDataTypeList[stDataType.m_stSubItems[i].m_usDataType].m_usArraySize != 0))
                    {
                        // Array of Bool
                        stDataType.m_stSubItems[i].m_usWordOffset = (ushort)WordCount;
                        stDataType.m_stSubItems[i].m_usBitOffset = 0;

                        // An array of BOOL takes its type size, one word per 16 bits of all its
                        // elements. For example, 20 elements give 2 words, and 3 elements of a
                        // 10-bit array give 30 bits, so 2 words as well.
                        WordCount += m_stDataTypeList[stDataType.m_stSubItems[i].m_usDataType].m_usDataTypeSize;
                    }
                    else if ((m_stDataTypeList[GetBaseDataType(stDataType.m_stSubItems[i].m_usDataType)].m_usDataTypeSize == 1))
                    {
                        stDataType.m_stSubItems[i].m_usWordOffset = (ushort)WordCount;
                        stDataType.m_stSubItems[i].m_usBitOffset = 0;
                        UInt16 usDataTypeSize = m_stDataTypeList[stDataType.m_stSubItems[i].m_usDataType].m_usDataTypeSize;
                        if (m_stDataTypeList[stDataType.m_stSubItems[i].m_usDataType].m_usArraySize != 0)
                        {
                            usDataTypeSize *= m_stDataTypeList[stDataType.m_stSubItems[i].m_usDataType].m_usArraySize;
                        }

                        // Only the element size is added to the running word count. The product
                        // computed in usDataTypeSize above is not used here.
                        WordCount += m_stDataTypeList[stDataType.m_stSubItems[i].m_usDataType].m_usDataTypeSize;
                    }
                }
            }

            // Finally, Bool data types
            for (int i = 0; i < stDataType.m_stSubItems.Length; i++)
            {
                // The third pass packs single BOOL members bit by bit into shared words, after
                // every other member. Bit 16 moves on to the next word, and usBits restarts at 0.
                if ((m_stDataTypeList[stDataType.m_stSubItems[i].m_usDataType].m_usArraySize != 0
                    || m_stDataTypeList[stDataType.m_stSubItems[i].m_usDataType].m_sSubItemsInfo <= 0))
                {
                    if (GetBaseDataType(stDataType.m_stSubItems[i].m_usDataType) ==
                            (ushort)DRV_BRAVOLIN_VAR_DATA_TYPES.BRAVOLIN_VAR_DATA_TYPE_BOOL &&
                            (m_stDataTypeList[stDataType.m_stSubItems[i].m_usDataType].m_usArraySize == 0))
                    {
                        // Bit
                        stDataType.m_stSubItems[i].m_usWordOffset = (ushort)WordCount;
                        stDataType.m_stSubItems[i].m_usBitOffset = usBits;
                                                    
                        usBits += 1;
                        WordCount += ((ushort)((usBits & 0xFFF0) >> 4));
                        usBits &= 15;
                    }
                }
            }

            // A partly used bit word still takes a whole word. The total is then made even. For
            // example, DINT, INT, BOOL, BOOL lay out as word 0, word 2, then word 3 bits 0 and 1.
            // That gives 3 + 1 = 4 words, which is already even.
            if (usBits > 0)
            {
                // Round up to word border
                WordCount++;
            }
            if (((int)WordCount & 0x0001) == 1)
            {
                // Round up to word border
                WordCount++;
            }

            return WordCount;
        } //End of CalculateDataTypeOffsets()

		
		//=============================================================================
		/// <summary>
		/// Gets the basis of data type
		/// </summary>		
		/// <param name="usDataType">Data type</param>				
		/// <returns>data type</returns>
        public ushort GetBaseDataType(ushort usDataType)
        {
	        // Resolves arrays down to the base type, i.e. not arrays
            if (m_stDataTypeList[usDataType].m_usArraySize == 0) 
		        return usDataType;
            // Nested arrays are followed until a non-array type is reached. For example, an array
            // of an array of INT gives INT (1).
            return GetBaseDataType(m_stDataTypeList[usDataType].m_usArrayType);
        } //End of GetBaseDataType()

        /////////////////////////////////////////////////////////////////////////////
        // Checks to see if the variable has a valid name
        //
        public static bool IsValidVarName(string strVarName)
        {
            return IsValidVarName(strVarName, VAR_DATA_TYPE_NAME_MAX);
        }//End of IsValidVarName

        /// <summary>
        /// Checks to see if the variable has a valid name within the given byte length
        /// </summary>
        /// <param name="strVarName"></param>
        /// <param name="VarNameMaxLength"></param>
        /// <returns></returns>
        public static bool IsValidVarName(string strVarName, int VarNameMaxLength)
        {
            bool bIllegalErrors = false;
            bool bPrevCharUnderScore = false;

            // Make sure string length > 0
            if (strVarName.Length <= 0)
            {
                return false;
            }

            char[] chVarName = strVarName.ToCharArray();

            foreach (var c in chVarName)
            {
                if (BRAVOLIN_VARFile.IsAsciiChar(c))
                {
					if ((BRAVOLIN_VARFile.IsAsciiLetter(c) == false) && (BRAVOLIN_VARFile.IsAsciiDigit(c) == false) && (c != '_'))
					{
						bIllegalErrors = true;
						break;
                    }

                    // Check for underscore or '_'
                    if (c == '_')
                    {
                        // VAR compiler will fail if two or more underscores occur sequentially in a Symbol name.
                        // evaluates if there are consecutive underscores
                        if (bPrevCharUnderScore)
                        {
                            bIllegalErrors = true;
                            break;
                        }

                        bPrevCharUnderScore = true;
                    }
                    else
                    {
                        bPrevCharUnderScore = false;
                    }
                }
                else
                {
                    bPrevCharUnderScore = false;
                }
            }

            // A name fails if it has an illegal ASCII character, consecutive underscores, a
            // leading digit, a trailing underscore, or a byte length over the limit. Non-ASCII
            // characters are accepted but count toward the byte length.
            if ((bIllegalErrors == true) || 
                (char.IsNumber(chVarName[0]) == true) || 
                (BRAVOLIN_VARFile.GetVarNameByteLength(chVarName) > VarNameMaxLength) || 
                (chVarName[chVarName.Length - 1] == '_'))
			{
                return false;
            }

            return true;
        } //End of IsValidVarName()
				
		//=============================================================================
		/// <summary>
		/// Check whether the input data is the letter.
		/// </summary>
		/// <param name="c">Character</param>
		/// <returns>true- Letter, false - other character</returns>
		private static bool IsAsciiLetter(char c)
        {
            return ((((c >= 'A') && (c <= 'Z')) || ((c >= 'a') && (c <= 'z'))) ? true : false);
        }//End of IsAsciiLetter()
        
		//=============================================================================
		/// <summary>
		/// Check whether the input data is the digit.
		/// </summary>
		/// <param name="c">Character</param>
		/// <returns>true- Digit, false - other character</returns>
		private static bool IsAsciiDigit(char c)
        {
            return ((((c >= '0') && (c <= '9'))) ? true : false);
        } //End of IsAsciiDigit()

		//=============================================================================
		/// <summary>
		/// Check whether this string is ordinary code or SJIS code
		/// </summary>
		/// <param name="c">Char data</param>
		/// <returns>true - Ordinary code, false - SJIS code</returns>
		private static bool IsAsciiChar(char c)
        {
            UInt16 uiChar = (UInt16)c;
            return ((uiChar < 128) ? true : false);
        } //End of IsAsciiChar()

		//=============================================================================
		/// <summary>
		/// Gets the length of the variable
		/// </summary>
		/// <param name="chVarName">Variable name</param>
		/// <returns>length</returns>
		private static int GetVarNameByteLength(char[] chVarName)
        {
            int Length = 0;
            foreach (char Ch in chVarName)
            {
                if (IsMultiByte((UInt16)Ch))
                {
                    Length++;
                }

                Length++;
            }

            return Length;
        } // End of GetVarNameByteLength()

		//=============================================================================
		/// <summary>
		/// Check whether the char code is the multi-byte
		/// </summary>
		/// <param name="csChar">single character</param>
		/// <returns>true- multibyte, false - single-byte</returns>
		private static bool IsMultiByte(UInt16 csChar)
        {
            // Code points up to 255 count as one byte. Above that, everything counts as two bytes
            // except high byte 0xFF with low byte 97..159. For example, a name of 15 characters
            // that count double measures 30, the VAR_DATA_TYPE_NAME_MAX limit.
            if (csChar <= 255) 
                return false;

            byte chHighByte = (byte)((csChar >> 8) & 255);
            byte chLowByte = (byte)(csChar & 255);

            if ((chHighByte == 255) && (chLowByte >= 97) && (chLowByte <= 159))
            {
                return false;
            }
            else
            {
                return true;
            }
        } // End of IsMultiByte()
		        

		//=============================================================================
		/// <summary>
		/// Validate sub element data type
		/// </summary>
		/// <param name="strStructureName">Data type name</param>
		/// <param name="strDataTypeName">Sub element name</param>
		/// <returns>true - Success, false - Fail</returns>
        private bool IsValidSubElementDataType(string strStructureName, string strDataTypeName)
        {
            //Check Inner loops / Invalid Data Type

            // Check the data type is in the loop
            if (strStructureName == strDataTypeName)
            {
                return false;
            }

            if (m_TblDataTypes[strDataTypeName] == null)
                return false;
            
            int iIndex = (int)(m_TblDataTypes[strDataTypeName]);
            if (iIndex >= m_stDataTypeList.Length)
            {
                return false;
            }

            // An array is checked through its element type.
            if (m_stDataTypeList[iIndex].m_usArraySize != 0)
            {
                return IsValidSubElementDataType(strStructureName, m_stDataTypeList[m_stDataTypeList[iIndex].m_usArrayType].m_strName);
            }

            // Check Structures is not allowed to include loopbacks.
            for (int iter = 0; iter < m_stDataTypeList[iIndex].m_sSubItemsInfo; iter++)
            {
                ushort usDataType = m_stDataTypeList[(int)m_TblDataTypes[strDataTypeName]].m_stSubItems[iter].m_usDataType;
                if (IsValidSubElementDataType(strStructureName, m_stDataTypeList[usDataType].m_strName) == false)
                {
                    return false;
                }
            }

            return true;
        } //End of IsValidSubElementDataType()

		/// <summary>
		/// Deleting shifts every later type down by one. The name table, member type indexes and
		/// array element types are renumbered to match. Standard types, and indexes not in the table, are refused.
		/// </summary>
		public bool DeleteDataType(int DataTypeIndex)
		{
			if (m_TblDataTypes.ContainsValue(DataTypeIndex) == false)
			{
				return false;
			}

			if (DataTypeIndex < this.m_StandardDataTypesCount)
			{
				return false;
			}

			this.m_DataTypeCount--;

			this.m_TblDataTypes.Remove(m_stDataTypeList[DataTypeIndex].m_strName);

			VARDataType[] stDataTypeList = new VARDataType[this.m_DataTypeCount];

			int iOldIndex = 0;
			for (int iNewIndex=0; iNewIndex < this.m_DataTypeCount; iNewIndex++)
			{
				// The deleted slot is skipped by advancing the source index once it reaches
				// DataTypeIndex.
				if (iOldIndex == DataTypeIndex) iOldIndex++;

				stDataTypeList[iNewIndex].m_strName = m_stDataTypeList[iOldIndex].m_strName;
				stDataTypeList[iNewIndex].m_sSubItemsInfo = m_stDataTypeList[iOldIndex].m_sSubItemsInfo;
				stDataTypeList[iNewIndex].m_usArraySize = m_stDataTypeList[iOldIndex].m_usArraySize;
				stDataTypeList[iNewIndex].m_usArrayType = m_stDataTypeList[iOldIndex].m_usArrayType;
				stDataTypeList[iNewIndex].m_usDataTypeSize = m_stDataTypeList[iOldIndex].m_usDataTypeSize;

				if ((m_stDataTypeList[iOldIndex].m_usArraySize == 0) && (m_stDataTypeList[iOldIndex].m_sSubItemsInfo > 0))
				{
					stDataTypeList[iNewIndex].m_stSubItems = (VARSubItem[])m_stDataTypeList[iOldIndex].m_stSubItems.Clone();
				}

				this.m_TblDataTypes[stDataTypeList[iNewIndex].m_strName] = iNewIndex;

				if (m_stDataTypeList[iOldIndex].m_usArraySize == 0)
				{
					for (int iter = 0; iter < stDataTypeList[iNewIndex].m_sSubItemsInfo; iter++)
					{
						// Member references above the deleted index move down by one to follow the
						// shift, as do the element types of arrays (m_usArrayType) below.
						if (stDataTypeList[iNewIndex].m_stSubItems[iter].m_usDataType > DataTypeIndex)
						{
							stDataTypeList[iNewIndex].m_stSubItems[iter].m_usDataType--;
						}
					}
				}
				else if (stDataTypeList[iNewIndex].m_usArrayType > DataTypeIndex)
				{
					stDataTypeList[iNewIndex].m_usArrayType--;
				}
				iOldIndex++;
			}

			// Release memory of the current arrays
			this.m_stDataTypeList = null;

			// Update the reference arrays
            this.m_stDataTypeList = (VARDataType[])stDataTypeList.Clone();

			return true;
		}
		#endregion VAR file functions
	}//End of Class
}//End of Namespace
