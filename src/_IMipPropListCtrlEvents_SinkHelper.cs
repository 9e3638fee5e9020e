/*
 * Sink for _IMipPropListCtrlEvents; it holds only the advise cookie, which starts at 0.
 */
namespace MIPPARAMLib
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IMipPropListCtrlEvents_SinkHelper : _IMipPropListCtrlEvents
    {
        public int m_dwCookie;

        internal _IMipPropListCtrlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
}
