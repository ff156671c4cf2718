/*
 * Dual COM interface for one recorded session: callers list its files, reset it to its start
 * position and read per-file times and a session information record, with DispIds 1, 2 and 4
 * skipped as the native numbering requires.
 */
namespace VELTEVAN.Interop.ContentPlayer
{
    using VELTEVAN.Interop.FoundationObjectInterfaces;
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// Declaration order fixes the vtable slots, so members must not be reordered.
    /// </summary>
    [ComImport, Guid("2197BA18-7348-4A4C-853F-B631B18A4AB4"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual)]
    public interface IFTRSession
    {
        [DispId(3)]
        void IsVELTEVANContent();
        [DispId(5)]
        void FilesInSession(out string[] LocalFileNames);
        [DispId(6)]
        void ResetToStartPosition();
        /// <summary>
        /// Times come back as 64-bit values and the available time as milliseconds in an int.
        /// </summary>
        [DispId(7)]
        void GetFileDetails([In, MarshalAs(UnmanagedType.BStr)] string LocalFileName, out long StartTime, out long EndTime, out int AvailableTimeMs);
        /// <summary>
        /// Returns a single record, unlike the array that the collection interface returns.
        /// </summary>
        [DispId(8)]
        void SessionInformation(out VELTEVANSessionInformation pSessionInfo);
    }
}
