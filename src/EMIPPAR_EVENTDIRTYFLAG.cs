/*
 * Values 1 to 3 equal the DispIds of OnValueChanged, OnInfoChanged and Disconnect on
 * IMipParamEventSink.
 */
namespace MIPPARAMLib
{
    public enum EMIPPAR_EVENTDIRTYFLAG
    {
        EMIPPAR_DISCONNECT = 3,
        EMIPPAR_INFOCHANGED = 2,
        EMIPPAR_VALUECHANGED = 1
    }
}
