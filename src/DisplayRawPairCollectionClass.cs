/*
 * Runtime-callable wrapper for the COM class that holds display-string and raw-value pairs; every
 * method is extern with InternalCall, so each call goes straight to the native object and no logic
 * runs in managed code. ClassInterface None means the class exposes only the interfaces it lists,
 * and FCanCreate lets callers create it with new.
 */
namespace MIPPARAMLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("A5D5C970-1DF8-44A5-9B2A-E9E9428D17D7")]
    public class DisplayRawPairCollectionClass : IDisplayRawPairCollection, DisplayRawPairCollection, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enum id; the custom marshaler wraps the native
        /// IEnumVARIANT as an IEnumerator, which is what lets foreach walk the pairs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// The raw value comes first and the display string second; with two string arguments a
        /// swapped call still compiles.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([MarshalAs(UnmanagedType.Struct), In] object varRawValue, [MarshalAs(UnmanagedType.BStr), In] string bstrDisplayString);
        /// <summary>
        /// Returns the coclass interface DisplayRawPairCollection, not IDisplayRawPairCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DisplayRawPairCollection Clone();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ConvertDisplayStringToRawValue([In, MarshalAs(UnmanagedType.BStr)] string bstrDisplay);
        /// <summary>
        /// The value is passed by reference, as a VARIANT pointer, unlike LookupRawValue, which
        /// takes it by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ConvertRawValueToDisplayString([MarshalAs(UnmanagedType.Struct), In] ref object pvarValue);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object LookupRawValue([MarshalAs(UnmanagedType.Struct), In] object varRawValue);
        /// <summary>
        /// Also takes the VARIANT by reference and returns an int index.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ConvertRawValueToIndex([In, MarshalAs(UnmanagedType.Struct)] ref object pvarValue);
    }
}
