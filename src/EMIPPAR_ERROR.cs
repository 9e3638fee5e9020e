/*
 * Read as HRESULTs, the negative values have the high bit set and so count as failures, while
 * S_LIMIT is positive and counts as success.
 */
namespace MIPPARAMLib
{
    public enum EMIPPAR_ERROR
    {
        E_DATATYPE_NOT_NUMERICAL = -536739834,
        E_ENUMSET_IS_EMPTY = -536739831,
        E_FIXEDDATATYPE = -536739837,
        E_ILLEGAL_LIMITATIONTYPE = -536739836,
        E_NOT_IN_ENUMSET = -536739832,
        E_RANGE_STEPS_OVERFLOW = -536739833,
        E_READONLY = -536739839,
        E_UNIT_NOT_SPECIFIED = -536739835,
        S_LIMIT = 0x60020002
    }
}
