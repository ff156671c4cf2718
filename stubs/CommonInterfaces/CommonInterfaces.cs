// Stand-in for the interop assembly of the outside type library VELTEVAN.Interop.CommonInterfaces,
// which is not in the repository: the interfaces and struct that 005, 009, 011 and 024 use from it,
// with the members their users declare and call. The GUIDs are this stand-in's own.
namespace VELTEVAN.Interop.CommonInterfaces
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Text for an error code that the object raised.
    /// </summary>
    [ComImport, Guid("E250817B-F3E0-4B3A-A220-D9FFA5B1B603"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFTRErrorDescription
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDescription([In, MarshalAs(UnmanagedType.Error)] int ErrorCode);
    }

    /// <summary>
    /// Tells the object about a content file that is being written, or gone.
    /// </summary>
    [ComImport, Guid("84AD78F4-1C60-4211-9CB2-5940D80859D6"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFTRContentFile
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ContentFile([In, MarshalAs(UnmanagedType.BStr)] string LocalFileName, [In] long CurrentSizeInBytes);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveFile([In, MarshalAs(UnmanagedType.BStr)] string LocalFileName);

        bool SessionScanningOnly
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// The named details a content object offers, and each one's values.
    /// </summary>
    [ComImport, Guid("3BE5A94D-D527-43DE-93FD-A1B7B07DD4AC"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFTRContentDetails
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        string[] AvailableContentDetails();

        [MethodImpl(MethodImplOptions.InternalCall)]
        VELTEVANContentDetailsArray GetContentDetails([In, MarshalAs(UnmanagedType.BStr)] string DetailName);
    }

    /// <summary>
    /// A counted array of detail records, pointed to raw as the type library's record gives it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), ComConversionLoss]
    public struct VELTEVANContentDetailsArray
    {
        public int cbDetailCount;

        [ComConversionLoss]
        public IntPtr pDetails;
    }

    /// <summary>
    /// System information of the server, as a VARIANT in and out.
    /// </summary>
    [ComImport, Guid("C0246587-63D3-46CA-AD8D-70485FF9BDA5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFTRSystemInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSystemInfo([MarshalAs(UnmanagedType.Struct)] ref object pInfo);
    }

    /// <summary>
    /// The application behind a COM server: its main window and its command line.
    /// </summary>
    [ComImport, Guid("C2031A7B-A014-4B3D-91D8-1589869DFF25"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFTRApplication
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetHwnd();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetCommandLine([In, MarshalAs(UnmanagedType.BStr)] string bstrCommandLine);
    }
}
