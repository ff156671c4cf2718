/*
 * Declares a COM factory interface that creates content files from repository files or from an XML
 * string. It also lists content-file ProgIDs, and the first two calls take a string type filter.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("59FF5C50-9E28-44A0-9591-1FB692C6AD35"), ComImport, TypeLibType(0x10c0)]
    public interface ITREContentFileFactory
    {
        /// <summary>
        /// Both the input repository files and the result are untyped object arrays, marshaled by
        /// default as SAFEARRAYs of VARIANTs, so each returned element must be cast by the caller.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        object[] CreateContentFiles([In] object[] RepositoryFiles, [In, MarshalAs(UnmanagedType.BStr)] string typeFilter);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        string[] GetContentFileProgIds([In, MarshalAs(UnmanagedType.BStr)] string typeFilter);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITREContentFile CreateFromXml([In, MarshalAs(UnmanagedType.BStr)] string xml);
    }
}
