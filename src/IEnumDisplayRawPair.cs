/*
 * Enumerator over DisplayRawPair structs in the COM Next, Skip, Reset and Clone pattern.
 */
namespace MIPPARAMLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// IUnknown-only, so the order of the methods must match the native vtable.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("FCB29042-B575-4812-9FC9-3541B7F5F822")]
    public interface IEnumDisplayRawPair
    {
        /// <summary>
        /// rgVar is a single out struct, so one call hands back at most one pair; pCeltFetched
        /// tells how many were actually written.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] uint celt, out DisplayRawPair rgVar, [ComAliasName("MIPPARAMLib.ULONG")] out uint pCeltFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] uint celt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        /// <summary>
        /// Returns a separate enumerator of the same interface type.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IEnumDisplayRawPair Clone();
    }
}
