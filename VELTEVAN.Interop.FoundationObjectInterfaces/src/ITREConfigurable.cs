/*
 * Declares a COM interface with a read-only UserControl string, marshaled as a BSTR, and a
 * property collection passed as a COM interface pointer.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(0x10c0), Guid("42295DC0-C04C-4E83-BC3D-5AB2F45AA801"), ComImport]
    public interface ITREConfigurable
    {
        [DispId(1)]
        string UserControl { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Properties has both a getter and a setter under dispatch ID 2, so callers can replace
        /// the whole collection object, not only read it.
        /// </summary>
        [DispId(2)]
        ITREPropertyCollection Properties { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
    }
}
