/*
 * Describes one sub-item in VARDataType's array: its type code, word and bit offsets, and a name
 * marshaled inline as 64 characters.
 */
using System.Runtime.InteropServices;

namespace BradeVel.Drivers.BRAVOLIN
{
    [StructLayout(LayoutKind.Sequential)]
    public struct VARSubItem
    {
        public ushort m_usDataType;
        public ushort m_usWordOffset;
        public ushort m_usBitOffset;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x40)]
        public string m_strName;
    }
}
