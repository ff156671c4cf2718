/*
 * Declares the COM dual interface for a session's selected range. It reads and sets the range
 * start and end, and reports durations of the whole session and of the range in milliseconds and
 * bytes.
 */
namespace VELTEVAN.Interop.ContentPlayer
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual), Guid("D723A19B-59E6-4611-B5D3-66530640D8D5")]
    public interface IFTRSessionInfo
    {
        [DispId(1)]
        long GetRangeStart();
        [DispId(2)]
        void SetRangeStart([In] long newVal, [In] bool SnapToNext);
        [DispId(3)]
        long GetRangeEnd();
        [DispId(4)]
        void SetRangeEnd([In] long newVal, [In] bool SnapToNext);
        [DispId(5)]
        int DurationInMilliseconds();
        [DispId(6)]
        long DurationInBytes();
        [DispId(7)]
        int RangeDurationInMilliseconds();
        [DispId(8)]
        long RangeDurationInBytes();
        /// <summary>
        /// IFTRPlayerSession redeclares these nine members in this same order, so any change here
        /// must be mirrored there.
        /// </summary>
        [DispId(9)]
        string[] FilesInRange();
    }
}
