/*
 * Declares the IDispatch event interfaces that COM objects call to raise events on a managed sink,
 * plus delegates with matching signatures and a set of error codes. A sink implements one of these
 * interfaces and is reached only through IDispatch::Invoke, which picks each method by its DispId.
 * The delegates repeat those signatures so managed handlers can be typed against them. COM object
 * parameters arrive as late-bound object values that the handler casts to a concrete interface.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because the interface is dispatch-only, calls are matched by DispId rather than by method
    /// order, so a DispId must not change unless the type library changes too.
    /// </summary>
    [ComImport]
    [Guid("66B18D21-10ED-4111-BBFB-E57B06200E75")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DTREMediaContentFileUpdateEvents {
        
        /// <summary>
        /// PreserveSig means no HRESULT is translated into an exception. To join the two halves
        /// into one 64-bit value, treat the low half as unsigned: ((long)durationHigh &lt;&lt; 32)
        /// | (uint)durationLow. For example, high 1 and low -1 give 8589934591, while
        /// sign-extending low would give 4294967295.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void DurationChangedEvent([In] [MarshalAs(UnmanagedType.IDispatch)] object contentFile, [In] int durationHigh, [In] int durationLow);
    }

    /// <summary>
    /// Same parameters and marshalling as DurationChangedEvent. ComVisible(false) keeps this
    /// delegate out of the COM-visible type set.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DTREMediaContentFileUpdateEvents_DurationChangedEventEventHandler([In] [MarshalAs(UnmanagedType.IDispatch)] object contentFile, [In] int durationHigh, [In] int durationLow);

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("0B4CB41A-7BE3-4928-98FA-24A4B30A0512")]
    public interface _DTREProgressEvents {
        
        /// <summary>
        /// C# requires the handler to assign cancel before it returns, and that value goes back to
        /// the caller. Computing a fraction from numComplete and numTotal needs a guard against
        /// numTotal being zero; for example, 3 of 12 gives 25 percent.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void ProgressUpdate([In] [MarshalAs(UnmanagedType.IDispatch)] object sender, [In] uint numComplete, [In] uint numTotal, [In] [MarshalAs(UnmanagedType.BStr)] string statusMessage, out bool cancel);
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("DD6DC57B-C42F-4A9E-82D8-B9F81E7371D3")]
    public interface _DTREProtectedSegmentsEvents {
        
        /// <summary>
        /// Both methods carry only the content file. The sink tells them apart by DispId 1 or 2,
        /// not by any argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void SegmentAccessChanged([In] [MarshalAs(UnmanagedType.IDispatch)] object contentFile);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void SegmentDetailsChanged([In] [MarshalAs(UnmanagedType.IDispatch)] object contentFile);
    }

    /// <summary>
    /// Matches SegmentAccessChanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DTREProtectedSegmentsEvents_SegmentAccessChangedEventHandler([In] [MarshalAs(UnmanagedType.IDispatch)] object contentFile);

    /// <summary>
    /// Matches SegmentDetailsChanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DTREProtectedSegmentsEvents_SegmentDetailsChangedEventHandler([In] [MarshalAs(UnmanagedType.IDispatch)] object contentFile);

    [ComImport]
    [Guid("713F4D59-1D59-47C2-8021-C1B015C4F69B")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DTRERepositoryDirectorEvents {
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void FileCreated([In] [MarshalAs(UnmanagedType.IDispatch)] object @file);
        
        /// <summary>
        /// Unlike FileCreated, only the name is passed, as a BSTR marshalled to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void FileDeleted([In] [MarshalAs(UnmanagedType.BStr)] string filename);
    }

    [ComVisible(false)]
    public delegate void _DTRERepositoryDirectorEvents_FileCreatedEventHandler([In] [MarshalAs(UnmanagedType.IDispatch)] object @file);

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("4A5ED23A-3B6E-47F3-98B3-972C85410C17")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DTRERepositoryFileCachingEvents {
        
        /// <summary>
        /// Because startByte and endByte are uint, offsets beyond 32 bits cannot be expressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void FileSegmentAvailable([In] [MarshalAs(UnmanagedType.IDispatch)] object fileUpdated, [In] uint startByte, [In] uint endByte);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void FileCacheComplete([In] [MarshalAs(UnmanagedType.IDispatch)] object fileCompleted);
    }

    [ComVisible(false)]
    public delegate void _DTRERepositoryFileCachingEvents_FileCacheCompleteEventHandler([In] [MarshalAs(UnmanagedType.IDispatch)] object fileCompleted);

    [ComVisible(false)]
    public delegate void _DTRERepositoryFileCachingEvents_FileSegmentAvailableEventHandler([In] [MarshalAs(UnmanagedType.IDispatch)] object fileUpdated, [In] uint startByte, [In] uint endByte);

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("5DC390ED-9020-4848-B281-200FE2BC291D")]
    public interface _DTRERepositoryFileEvents {
        
        /// <summary>
        /// It shares the name FileDeleted and DispId 2 with the director interface, but the two
        /// interfaces have separate Guids and are connected separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void FileChanged([In] [MarshalAs(UnmanagedType.BStr)] string filename);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void FileDeleted([In] [MarshalAs(UnmanagedType.BStr)] string filename);
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("3F5987FE-0B6A-4562-9615-043FDA7EAE1E")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DTRESearchEvents {
        
        /// <summary>
        /// queryID appears in all three methods, so a sink can use it to match started, completed
        /// and result events for one query.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void SearchStarted([In] int queryID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void SearchCompleted([In] int queryID, [In] int resultCode, [In] [MarshalAs(UnmanagedType.BStr)] string errorMessage);
        
        /// <summary>
        /// Interface marshalling delivers searchResult typed as ITRESearchResult rather than as
        /// late-bound object.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void SearchResultFound([In] int queryID, [In] [MarshalAs(UnmanagedType.Interface)] ITRESearchResult searchResult);
    }

    [ComVisible(false)]
    public delegate void _DTRESearchEvents_SearchStartedEventHandler([In] int queryID);

    /// <summary>
    /// The values are consecutive negative ints. Casting any int to this enum succeeds, so a code
    /// that isn't defined here needs an Enum.IsDefined check.
    /// </summary>
    public enum __MIDL___MIDL_itf_FoundationObjectInterfaces_0001_0106_0001 {
        
        TREError_ObjectNotInitialized = -526929920,
        
        TREError_ObjectAlreadyInitialized = -526929919,
        
        TREError_OperationNotSupported = -526929918,
    }
}
