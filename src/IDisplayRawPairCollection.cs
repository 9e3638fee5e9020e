/*
 * COM interface of a collection of display-string and raw-value pairs: callers add pairs,
 * enumerate them, look up raw values and convert from a display string to a raw value, or from a
 * raw value to a display string or an index. It inherits IEnumerable, so foreach goes through
 * GetEnumerator.
 */
namespace MIPPARAMLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dual and dispatchable, so late-bound calls go by the DispIds below.
    /// The gaps in the numbering are intended.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("7EBE373F-C40B-4833-B611-50FB9B747A36")]
    public interface IDisplayRawPairCollection : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enum id; the custom marshaler turns the native
        /// IEnumVARIANT into an IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        /// <summary>
        /// The raw value is the first argument; since any object fits it, Add("a", "b") compiles
        /// whichever string is meant as display.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([MarshalAs(UnmanagedType.Struct), In] object varRawValue, [MarshalAs(UnmanagedType.BStr), In] string bstrDisplayString);
        /// <summary>
        /// Returns the coclass interface type rather than this interface, so callers get the
        /// object's full surface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DisplayRawPairCollection Clone();
        /// <summary>
        /// The display string goes in as a BSTR and the raw value comes back as a VARIANT.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ConvertDisplayStringToRawValue([MarshalAs(UnmanagedType.BStr), In] string bstrDisplay);
        /// <summary>
        /// Takes the VARIANT by reference, while LookupRawValue below takes it by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ConvertRawValueToDisplayString([In, MarshalAs(UnmanagedType.Struct)] ref object pvarValue);
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        object LookupRawValue([MarshalAs(UnmanagedType.Struct), In] object varRawValue);
        /// <summary>
        /// Like ConvertRawValueToDisplayString, passes the VARIANT by reference; the result is an
        /// int index.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        int ConvertRawValueToIndex([In, MarshalAs(UnmanagedType.Struct)] ref object pvarValue);
    }
}
