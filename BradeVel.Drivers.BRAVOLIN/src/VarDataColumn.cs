namespace BradeVel.Drivers.BRAVOLIN
{
    public struct VarDataColumn
    {
        public int VarNameColumnNum; //variable name 
        public int WorkSheetColumnNum; //Worksheet Number 
        public int DataTypeColumnNum; //Datatype 
        public int AddressColumnNum; //Address 
        public int CommentColumnNum; //variable comment 
        public int BlockTypeColumnNum; //CPU variable or Global Data block
        /// <summary>
        /// Highest column index used, for checking imported rows have enough columns.
        /// </summary>
        public int MaxColumnNum; //max column number
    }
}
