/*
 * Declares the main COM interface for a content file. The file is loaded from a repository file
 * and exposes properties, a content type, a label and a start and end time. It reports whether it
 * has been modified and can be saved in place. It can also be saved or moved to a repository
 * folder, either whole or for a time range. Each save-to and move call returns an ITREContentFile
 * interface pointer as its result.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(0x10c0), Guid("152ED2D6-E3AB-44DC-8A46-213324F627A7"), ComImport]
    public interface ITREContentFile
    {
        /// <summary>
        /// The repository file is passed in only, as a COM interface pointer.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void LoadFile([In, MarshalAs(UnmanagedType.Interface)] ITRERepositoryFile repositoryFile);
        [DispId(2)]
        ITREPropertyCollection Properties { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(3)]
        string ContentType { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(4)]
        string Label { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Start and end are Windows file times (100 ns ticks since 1601 UTC).
        /// </summary>
        [DispId(5)]
        long StartTime { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(6)]
        long EndTime { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        bool IsModified();
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        /// <summary>
        /// The target folder is typed as the TRERepositoryDirector class, not an interface, yet it
        /// is still marshaled as a COM interface pointer.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITREContentFile SaveTo([In, MarshalAs(UnmanagedType.Interface)] TRERepositoryDirector pFolder);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        bool CanSaveRange();
        /// <summary>
        /// start and end are typed object and marshaled as VARIANTs, so this signature does not fix
        /// their type. Callers must pass values the COM side accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITREContentFile SaveRangeTo([In, MarshalAs(UnmanagedType.Interface)] TRERepositoryDirector pFolder, [In, MarshalAs(UnmanagedType.Struct)] object start, [In, MarshalAs(UnmanagedType.Struct)] object end);
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITREContentFile MoveTo([In, MarshalAs(UnmanagedType.Interface)] TRERepositoryDirector pFolder);
        /// <summary>
        /// MoveRangeTo has the same parameter shape as SaveRangeTo: the folder, then a VARIANT
        /// start and a VARIANT end.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITREContentFile MoveRangeTo([In, MarshalAs(UnmanagedType.Interface)] TRERepositoryDirector pFolder, [In, MarshalAs(UnmanagedType.Struct)] object start, [In, MarshalAs(UnmanagedType.Struct)] object end);
    }
}
