/*
 * Enumerator over IMipParameter objects that offers only Next and Skip; being IUnknown-only, its
 * methods map to vtable slots in declared order.
 */
namespace MIPPARAMLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("79C5C6C5-4955-4777-B383-2E9703063418")]
    public interface IEnumMipParameter
    {
        /// <summary>
        /// rgVar receives one interface pointer and pCeltFetched its count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] uint celt, [MarshalAs(UnmanagedType.Interface)] out IMipParameter rgVar, out uint pCeltFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] uint celt);
    }
}
