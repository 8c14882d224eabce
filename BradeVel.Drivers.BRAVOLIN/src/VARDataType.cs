using System.Runtime.InteropServices;

namespace BradeVel.Drivers.BRAVOLIN
{
    [StructLayout(LayoutKind.Sequential)]
    public struct VARDataType
    {
        public short m_sSubItemsInfo;
        public ushort m_usSubItemListIndex;
        public ushort m_usArraySize;
        public ushort m_usArrayType;
        public ushort m_usDataTypeSize;
        /// <summary>
        /// ByValTStr holds 0x40 (64) characters including the terminator, so names keep at most 63.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x40)]
        public string m_strName;
        /// <summary>
        /// Always marshals exactly 64 sub-items, so the array must have 64 elements when passed to
        /// native code.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.Struct, SizeConst = 0x40)]
        public VARSubItem[] m_stSubItems;

        /// <summary>
        /// IDs of the standard data types, the first entries of the type list (see
        /// BRAVOLIN_VARFile's standard types); user types follow from 13.
        /// </summary>
        public enum VARDataTypeID : ushort
        {
            BOOL = 0,
            INT,
            DINT,
            UINT,
            UDINT,
            REAL,
            TIME,
            WORD,
            DWORD,
            STRING,
            DATE,
            TIME_OF_DAY,
            DATE_AND_TIME
        }
    }
}
