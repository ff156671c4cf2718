/*
 * Declares the COM dual interface over a set of sessions. It supports lookup by number, by time or
 * relative to another session, range queries, cloning, per-file time bounds and audio level
 * history. Returned sessions are COM interface pointers that the runtime wraps, and member order
 * fixes the vtable slots.
 */
namespace VELTEVAN.Interop.ContentPlayer
{
    using VELTEVAN.Interop.FoundationObjectInterfaces;
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComImport, Guid("A94852F4-E10A-4FE6-A931-C5B7A7C65D06"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual)]
    public interface IFTRSessionCollection
    {
        [DispId(1)]
        void Reset();
        [DispId(2)]
        void GetSessionsInfo(out VELTEVANSessionInformationArray SessionArray);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4)]
        VELTEVANSession GetSession([In] int SessionNumber);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(5)]
        VELTEVANSession GetNextSession([In, MarshalAs(UnmanagedType.Interface)] VELTEVANSession CurrentSession, [In] bool Forward);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(6)]
        VELTEVANSession GetSessionFromTime([In] long PlayTime, [In] bool Forward);
        /// <summary>
        /// UnmanagedType.Struct marshals the result as a VARIANT, so callers receive a plain object
        /// and must check its runtime type.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(7)]
        object GetSessionsInRange([In] long RangeStart, [In] long RangeEnd);
        [DispId(8)]
        void Clone([In, MarshalAs(UnmanagedType.Interface)] SessionCollection SessionCollectionToClone, [In] long RangeStart, [In] long RangeEnd);
        [DispId(13)]
        void GetFileDetails([In, MarshalAs(UnmanagedType.BStr)] string LocalFileName, out long StartTime, out long EndTime);
        /// <summary>
        /// The out VARIANT is converted to a managed object, in the same way as the result of
        /// GetSessionsInRange.
        /// </summary>
        [DispId(14)]
        void GetNewAudioLevelHistory([MarshalAs(UnmanagedType.Struct)] out object NewAudioLevels);
        [DispId(15)]
        void DoesSessionsOverlapRange([In, MarshalAs(UnmanagedType.Interface)] SessionCollection SessionCollection, [In] long RangeStartTime, [In] long RangeEndTime);
        [DispId(0x11)]
        void Reload();
    }
}
