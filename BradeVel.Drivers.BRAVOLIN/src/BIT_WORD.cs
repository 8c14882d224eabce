/*
 * Classifies a device as bit (0), word (1) or unknown (2).
 */
namespace BradeVel.Drivers.BRAVOLIN
{
    public enum BIT_WORD : int
    {
        BIT_DEV = 0
        ,
        WORD_DEV = (BIT_DEV + 1)
        ,
        UNKNOWN_DEV = (WORD_DEV + 1)
    }
}
