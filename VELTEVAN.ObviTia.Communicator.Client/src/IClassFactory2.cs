using System;
using System.Runtime.InteropServices;

namespace VELTEVAN.ObviTia.Communicator
{
    /// <summary>
    /// The OLE licensed class factory interface (IClassFactory followed by its licensing methods),
    /// through which COMHelpers creates licensed COM objects.
    /// </summary>
    [ComImport, Guid("B196B28F-BAB4-101A-B69C-00AA00341D07"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IClassFactory2
    {
        void CreateInstance([MarshalAs(UnmanagedType.IUnknown)] object pUnkOuter, ref Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppvObject);

        void LockServer([MarshalAs(UnmanagedType.Bool)] bool fLock);

        void GetLicInfo(IntPtr pLicInfo);

        void RequestLicKey(int dwReserved, [MarshalAs(UnmanagedType.BStr)] out string pBstrKey);

        void CreateInstanceLic([MarshalAs(UnmanagedType.IUnknown)] object pUnkOuter, [MarshalAs(UnmanagedType.IUnknown)] object pUnkReserved, ref Guid riid, [MarshalAs(UnmanagedType.BStr)] string bstrKey, [MarshalAs(UnmanagedType.IUnknown)] out object ppvObject);
    }
}
