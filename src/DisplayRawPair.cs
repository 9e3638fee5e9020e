/*
 * Pairs a display string with its raw value; sequential layout with 8-byte packing means the field
 * order sets the native memory layout.
 */
namespace MIPPARAMLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack = 8), Guid("9FD40C2C-88DA-4ADA-AD97-2E95EF746B5A")]
    public struct DisplayRawPair
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string DisplayString;
        /// <summary>
        /// UnmanagedType.Struct on an object field marshals it as a VARIANT.
        /// </summary>
        [MarshalAs(UnmanagedType.Struct)]
        public object RawValue;
    }
}
