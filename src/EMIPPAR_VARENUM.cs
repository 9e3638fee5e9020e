/*
 * Each value equals the matching COM VARTYPE code, for example VtString 8 is VT_BSTR and VtBool 11
 * is VT_BOOL, so a VARIANT's type code casts straight to this enum.
 */
namespace MIPPARAMLib
{
    public enum EMIPPAR_VARENUM
    {
        VtBool = 11,
        VtByte = 0x11,
        VtChar = 0x10,
        VtCurrency = 6,
        VtDate = 7,
        VtDecimal = 14,
        VtDouble = 5,
        VtDWord = 0x13,
        VtEmpty = 0,
        VtError = 10,
        VtInteger = 2,
        VtLong = 3,
        VtNull = 1,
        VtResult = 0x19,
        VtSingle = 4,
        VtString = 8,
        VtWord = 0x12
    }
}
