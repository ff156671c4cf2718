/*
 * Declares the COM dual interface for a playback session. It covers range limits and durations,
 * session details and collections, the file list manager, and location and day data. It extends
 * IFTRSessionInfo and is called through the runtime wrapper like the other interfaces.
 */
namespace VELTEVAN.Interop.ContentPlayer
{
    using VELTEVAN.Interop.FoundationObjectInterfaces;
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComImport, Guid("243950D2-B1A7-4EA9-9DE9-A005FF37A1F3"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual)]
    public interface IFTRPlayerSession : IFTRSessionInfo
    {
        /// <summary>
        /// COM interop does not place inherited members in a derived interface's vtable. The nine
        /// IFTRSessionInfo members are therefore redeclared here with new, first and in the base
        /// order, so their slots line up with the native interface.
        /// </summary>
        [DispId(1)]
        new long GetRangeStart();
        [DispId(2)]
        new void SetRangeStart([In] long newVal, [In] bool SnapToNext);
        [DispId(3)]
        new long GetRangeEnd();
        [DispId(4)]
        new void SetRangeEnd([In] long newVal, [In] bool SnapToNext);
        [DispId(5)]
        new int DurationInMilliseconds();
        [DispId(6)]
        new long DurationInBytes();
        [DispId(7)]
        new int RangeDurationInMilliseconds();
        [DispId(8)]
        new long RangeDurationInBytes();
        [DispId(9)]
        new string[] FilesInRange();
        [DispId(14)]
        void GetSessionDetails(out VELTEVANSessionInformationArray SessionInformation, out int Version);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(15)]
        SessionCollection GetSessionCollection();
        [DispId(0x10)]
        void SetSessionCollectionForPlayback([In, MarshalAs(UnmanagedType.Interface)] SessionCollection SessionCollection);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x12)]
        IFTRFileListManager GetFileListManager();
        [DispId(20)]
        void QueryRangeLinking(out bool RangeStartLinked, out bool RangeEndLinked);
        [DispId(21)]
        string LocationName { [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// By default a DateTime return is marshaled from an OLE Automation DATE value.
        /// </summary>
        [DispId(22)]
        DateTime Day { get; }
        [DispId(23)]
        string Path { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(24)]
        long DayStart { get; }
        [DispId(25)]
        long DayEnd { get; }
    }
}
