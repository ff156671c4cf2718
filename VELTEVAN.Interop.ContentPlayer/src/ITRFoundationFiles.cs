/*
 * Declares a COM interface that loads a set of files within working-set start and end values, and
 * unloads content. The file list crosses as an object array, which is marshaled as a SAFEARRAY of
 * VARIANTs.
 */
namespace VELTEVAN.Interop.ContentPlayer
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComImport, Guid("EAA4394E-B803-4B57-A459-386B9432AB72"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ITRFoundationFiles
    {
        [DispId(1)]
        void LoadFiles([In] object[] psaFilesToLoad, [In] long llWorkingSetStart, [In] long llWorkingSetEnd);
        [DispId(2)]
        void UnloadContent();
    }
}
