/*
 * Two-value selector where symbol is 0 and CPU variable is 1.
 */
namespace BradeVel.Drivers.BRAVOLIN
{
    public enum FIND_ITEM : int
    {
        FI_SYMBOL = 0
        ,
        FI_CPU_VAR = (FI_SYMBOL + 1)
    }
}
