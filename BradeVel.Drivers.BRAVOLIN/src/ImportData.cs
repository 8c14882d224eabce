/*
 * Serializable record of a variable's worksheet, name, data type, address and comment, each kept
 * as a string.
 */
using System;

namespace BradeVel.Drivers.BRAVOLIN
{
    [Serializable]
    public struct ImportData
    {
        public String workSheet;
        public String variableName;
        public String dataType;
        public String address;
        public String comment;
    }
}
