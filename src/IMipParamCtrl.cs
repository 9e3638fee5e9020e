/*
 * COM interface that adds control operations to IMipParameter: clearing the parameter, converting
 * among raw values, display strings and indexes, adding enum entries, reading a title and linking
 * an event sink. DefaultMember makes RawValue the default member for late-bound callers.
 */
namespace MIPPARAMLib
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, DefaultMember("RawValue"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("1E0217B2-35B9-4475-84D4-A3AD99535910")]
    public interface IMipParamCtrl : IMipParameter
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void ClearParam();
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ConvertDisplayStringToRawValue([In, MarshalAs(UnmanagedType.BStr)] string bstrDisplay);
        /// <summary>
        /// Takes the VARIANT by value, unlike the collection's form, which takes it by reference.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        string ConvertRawValueToDisplayString([MarshalAs(UnmanagedType.Struct), In] object varValue);
        /// <summary>
        /// Same argument order as the collection's Add: raw value first, display string second.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        void EnumAdd([In, MarshalAs(UnmanagedType.Struct)] object varRawValue, [In, MarshalAs(UnmanagedType.BStr)] string bstrDisplayString);
        /// <summary>
        /// hWnd, uMsg and wParam travel as 32-bit ints; pLink is in and out, so the callee may
        /// write a different sink back into the caller's variable.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        void AdviseAsync([In] int hWnd, [In] int uMsg, [In] int wParam, [In, MarshalAs(UnmanagedType.Interface), Out] ref IMipParamEventSink pLink);
        /// <summary>
        /// Title returns its string through an out parameter rather than a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        void Title([MarshalAs(UnmanagedType.BStr)] out string pVal);
        /// <summary>
        /// ConvertRawValueToIndex and ConvertIndexToRawValue below convert in opposite directions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        int ConvertRawValueToIndex([In, MarshalAs(UnmanagedType.Struct)] object varValue);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ConvertIndexToRawValue([In] int iIndex);
    }
}
