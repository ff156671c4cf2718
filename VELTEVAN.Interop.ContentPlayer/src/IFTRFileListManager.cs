/*
 * Declares the COM dual interface for building and querying a list of local files. Every call goes
 * through the runtime's COM wrapper, and a failing HRESULT is thrown as an exception. The
 * declaration order sets the vtable slots, so members must not be reordered.
 */
namespace VELTEVAN.Interop.ContentPlayer
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("33A69ABA-B9CC-40F9-8060-12394274F1F4"), TypeLibType(TypeLibTypeFlags.FDual)]
    public interface IFTRFileListManager
    {
        [DispId(1)]
        void Activate([In] bool On);
        [DispId(2)]
        void AddFile([In, MarshalAs(UnmanagedType.BStr)] string LocalFileName);
        [DispId(3)]
        void Reset();
        [DispId(4)]
        void CheckIntegrity(bool PerformSynchronously);
        [DispId(5)]
        void RemoveFile([In, MarshalAs(UnmanagedType.BStr)] string LocalFileName);
        [DispId(6)]
        void Clone([In, MarshalAs(UnmanagedType.Interface)] IFTRFileListManager FileListManagerToClone);
        /// <summary>
        /// Both results come back through out parameters as managed arrays converted from the
        /// native call.
        /// </summary>
        [DispId(7)]
        void FileList(out string[] LocalFileNames, out long[] AvailiableSize);
        [DispId(8)]
        void IsContentRecording();
    }
}
