/*
 * Declares the COM dual interface that names a content file and then loads or unloads it. The file
 * name crosses as a BSTR, and member order fixes the vtable slots.
 */
namespace VELTEVAN.Interop.ContentPlayer
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComImport, Guid("9A8894AA-80BD-423F-BB91-320FB9F5E17B"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual)]
    public interface IFTRPlayerFiles
    {
        [DispId(1)]
        void ContentFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(2)]
        void Load();
        [DispId(3)]
        void Unload();
    }
}
