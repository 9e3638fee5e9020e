/*
 * Dual COM interface of an event sink: DispIds 1 to 3 carry the value-changed, info-changed and
 * disconnect notifications, and 11 to 15 manage the link to a source through advise, unadvise, two
 * flag resets and the Source accessor.
 */
namespace MIPPARAMLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("441590F0-07ED-4E5E-8A60-5B79F46A8EEC")]
    public interface IMipParamEventSink
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void OnValueChanged();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void OnInfoChanged();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Disconnect();
        /// <summary>
        /// The source comes in as IUnknown together with a window handle, message and wParam, the
        /// same trio that IMipParamCtrl.AdviseAsync takes.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void Advise([In, MarshalAs(UnmanagedType.IUnknown)] object piuSource, [In] int hWnd, [In] int uMsg, [In] int wParam);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void UnAdvise();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        void ResetValueChangedFlag();
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void ResetInfoChangedFlag();
        /// <summary>
        /// In and out, so the same call can pass a source in and hand one back.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void Source([In, Out, MarshalAs(UnmanagedType.IUnknown)] ref object pVal);
    }
}
