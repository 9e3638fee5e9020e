/*
 * Kinds of limit on a value: free is 0, range is 1 and enum set is 2.
 */
namespace MIPPARAMLib
{
    public enum EMIPPAR_LIMITATION
    {
        EMIPPAR_ENUM = 2,
        EMIPPAR_FREE = 0,
        EMIPPAR_RANGE = 1
    }
}
