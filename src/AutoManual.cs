/*
 * Two-value enum: Automatic is 0 and Manual is 1, by declaration order.
 */
namespace MIPPARAMLib
{
    public enum AutoManual
    {
        Automatic,
        Manual
    }
}
