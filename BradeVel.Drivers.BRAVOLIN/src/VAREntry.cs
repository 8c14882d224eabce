/*
 * Sequential-layout record of one variable, pairing numeric device, data type, address, worksheet
 * and bit-position fields with inline name and comment text.
 */
using System.Runtime.InteropServices;

namespace BradeVel.Drivers.BRAVOLIN
{
    [StructLayout(LayoutKind.Sequential)]
    public struct VAREntry
    {
        public ushort m_usDeviceCode;
        public ushort m_usDataType;
        public uint m_ulAddress;
        public uint m_ulVarNameOffset;
        public ushort m_usVarNameLength;
        public ushort m_usWorkSheet;
        public uint m_ulCommentOffset;
        public ushort m_usCommentLength;
        public byte m_ucDeviceType;
        public byte m_ucBitPosition;
        /// <summary>
        /// Each text field marshals as a fixed 128-character buffer, so longer strings are cut to
        /// leave room for the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x80)]
        public string m_strVarName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x80)]
        public string m_strComment;
    }
}
