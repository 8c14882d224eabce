/*
 * Holds a variable name with its integer index and 16-bit data type code, in declared field order.
 */
using System;
using System.Runtime.InteropServices;

namespace BradeVel.Drivers.BRAVOLIN
{
    [StructLayout(LayoutKind.Sequential)]
    public struct BRAVOLIN_VarEntryForSort
    {
        public string m_strVarName;
        public int m_iIndex;
        public UInt16 m_usDataType;
    }
}
