namespace BradeVel.Drivers.BRAVOLIN
{
    public struct VarWorksheet
    {
        //To store worksheet and worksheet name information
        public string m_strWorkSheetName;
        public string m_strResourceName;
        public string m_strConfigurationName;
    }
}
