namespace BradeVel.Drivers.BRAVOLIN
{
    using System.Collections;

    /// <summary>
    /// Non-generic IComparer; both arguments must be BRAVOLIN_VarEntryForSort or the casts throw.
    /// </summary>
    public class BRAVOLIN_VarEntryComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            BRAVOLIN_VarEntryForSort stEntryX = (BRAVOLIN_VarEntryForSort) x;
            BRAVOLIN_VarEntryForSort stEntryY = (BRAVOLIN_VarEntryForSort) y;
            // Culture-sensitive, case-insensitive-first comparison; null names sort before any
            // other name.
            return string.Compare(stEntryX.m_strVarName, stEntryY.m_strVarName);
        }
    }
}
