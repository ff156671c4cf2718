/*
 * Declares a COM interface through which an object is handed an ITREContentFile and can hand it
 * back. Both calls pass the file as a COM interface pointer.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(0x10c0), Guid("AB1663CA-987D-494E-8E40-67C562E057DF"), ComImport]
    public interface ITREContentFileConsumer
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void SetContentFile([In, MarshalAs(UnmanagedType.Interface)] ITREContentFile pContentFile);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITREContentFile GetContentFile();
    }
}
