/*
 * Declares a COM interface that finds a recording by label and time and returns its index through
 * an out parameter. Load takes an index of that kind.
 */
namespace VELTEVAN.Interop.ContentPlayer
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComImport, Guid("B2E714F6-8FD3-4000-BDD6-980EFDA2D9C9"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ITRMRURecordings
    {
        [DispId(1)]
        void LocateRecording([In, MarshalAs(UnmanagedType.BStr)] string Label, [In] DateTime dtTime, out int index);
        [DispId(2)]
        void Load([In] int index);
    }
}
