/*
 * Declares the foundation object library's managed view of its COM classes and events. It has
 * coclass interfaces that let new create the matching class, and _Event interfaces whose
 * ComEventInterface attribute ties each source interface to the provider that services += and -=.
 * It also has the delegates those events use, and two dual interfaces whose members are called
 * through the vtable or by the DispId each member carries. VARIANT and BSTR arguments are
 * marshalled as the MarshalAs attributes state.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // The pieces tlbimp generates around the type library's coclasses and source interfaces:
    // each coclass interface (its default interface plus the events of its default source
    // interface), the _Event interfaces the event providers implement, and the event delegates.

    [ComImport, Guid("DA4ABBB5-61D5-4A55-AC46-1A458ED6820C"), CoClass(typeof(TRERepositoryDirectorClass))]
    public interface TRERepositoryDirector : ITRERepositoryDirector, _DTRERepositoryDirectorEvents_Event
    {
    }

    /// <summary>
    /// Creating this with new gives a TREContentFileClass, whose caching events come through the
    /// _DTREContentFileCachingEvents provider.
    /// </summary>
    [ComImport, Guid("152ED2D6-E3AB-44DC-8A46-213324F627A7"), CoClass(typeof(TREContentFileClass))]
    public interface TREContentFile : ITREContentFile, _DTREContentFileCachingEvents_Event
    {
    }

    /// <summary>
    /// This has the same GUID, base interface and events as TREContentFile; only the class that new
    /// creates differs.
    /// </summary>
    [ComImport, Guid("152ED2D6-E3AB-44DC-8A46-213324F627A7"), CoClass(typeof(TREMediaContentFileClass))]
    public interface TREMediaContentFile : ITREContentFile, _DTREContentFileCachingEvents_Event
    {
    }

    [ComImport, Guid("26769D80-6006-461B-9AD5-0BA422E20324"), CoClass(typeof(TRERepositoryFileClass))]
    public interface TRERepositoryFile : ITRERepositoryFile, _DTRERepositoryFileEvents_Event
    {
    }

    /// <summary>
    /// This pairs with TRERepositoryFile in the same way: shared GUID and members, with new
    /// creating TRERepositoryCacheableFileClass instead.
    /// </summary>
    [ComImport, Guid("26769D80-6006-461B-9AD5-0BA422E20324"), CoClass(typeof(TRERepositoryCacheableFileClass))]
    public interface TRERepositoryCacheableFile : ITRERepositoryFile, _DTRERepositoryFileEvents_Event
    {
    }

    /// <summary>
    /// TRESearchPlugin and TREBrowsePlugin carry the same search events, while their default
    /// interfaces differ.
    /// </summary>
    [ComImport, Guid("2FFED753-4ACC-4002-A135-C403DA884F62"), CoClass(typeof(TRESearchPluginClass))]
    public interface TRESearchPlugin : ITRERepositorySearch, _DTRESearchEvents_Event
    {
    }

    [ComImport, Guid("DD021DFD-9B5E-4097-A57D-8BA4900B68F5"), CoClass(typeof(TREBrowsePluginClass))]
    public interface TREBrowsePlugin : ITRERepositoryBrowse, _DTRESearchEvents_Event
    {
    }

    /// <summary>
    /// FHidden keeps these helper interfaces out of type library browsing, and ComVisible(false)
    /// keeps them from being exported back to COM.
    /// </summary>
    [ComEventInterface(typeof(_DTREContentFileCachingEvents), typeof(_DTREContentFileCachingEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DTREContentFileCachingEvents_Event
    {
        event _DTREContentFileCachingEvents_CacheTimeAvailableUpdateEventHandler CacheTimeAvailableUpdate;
        event _DTREContentFileCachingEvents_CacheOperationCompleteEventHandler CacheOperationComplete;
    }

    [ComEventInterface(typeof(_DTREMediaContentFileUpdateEvents), typeof(_DTREMediaContentFileUpdateEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DTREMediaContentFileUpdateEvents_Event
    {
        event _DTREMediaContentFileUpdateEvents_DurationChangedEventEventHandler DurationChangedEvent;
    }

    [ComEventInterface(typeof(_DTREProgressEvents), typeof(_DTREProgressEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DTREProgressEvents_Event
    {
        /// <summary>
        /// The ContentConverter library declares its own _DTREProgressEvents_Event over this same
        /// source interface; the two interfaces are distinct types.
        /// </summary>
        event _DTREProgressEvents_ProgressUpdateEventHandler ProgressUpdate;
    }

    [ComEventInterface(typeof(_DTREProtectedSegmentsEvents), typeof(_DTREProtectedSegmentsEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DTREProtectedSegmentsEvents_Event
    {
        event _DTREProtectedSegmentsEvents_SegmentAccessChangedEventHandler SegmentAccessChanged;
        event _DTREProtectedSegmentsEvents_SegmentDetailsChangedEventHandler SegmentDetailsChanged;
    }

    [ComEventInterface(typeof(_DTRERepositoryDirectorEvents), typeof(_DTRERepositoryDirectorEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DTRERepositoryDirectorEvents_Event
    {
        /// <summary>
        /// FileDeleted here and on _DTRERepositoryFileEvents_Event use different delegate types
        /// with the same single BSTR filename parameter.
        /// </summary>
        event _DTRERepositoryDirectorEvents_FileCreatedEventHandler FileCreated;
        event _DTRERepositoryDirectorEvents_FileDeletedEventHandler FileDeleted;
    }

    [ComEventInterface(typeof(_DTRERepositoryFileCachingEvents), typeof(_DTRERepositoryFileCachingEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DTRERepositoryFileCachingEvents_Event
    {
        event _DTRERepositoryFileCachingEvents_FileSegmentAvailableEventHandler FileSegmentAvailable;
        event _DTRERepositoryFileCachingEvents_FileCacheCompleteEventHandler FileCacheComplete;
    }

    [ComEventInterface(typeof(_DTRERepositoryFileEvents), typeof(_DTRERepositoryFileEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DTRERepositoryFileEvents_Event
    {
        event _DTRERepositoryFileEvents_FileChangedEventHandler FileChanged;
        event _DTRERepositoryFileEvents_FileDeletedEventHandler FileDeleted;
    }

    [ComEventInterface(typeof(_DTRESearchEvents), typeof(_DTRESearchEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DTRESearchEvents_Event
    {
        event _DTRESearchEvents_SearchStartedEventHandler SearchStarted;
        event _DTRESearchEvents_SearchCompletedEventHandler SearchCompleted;
        event _DTRESearchEvents_SearchResultFoundEventHandler SearchResultFound;
    }

    /// <summary>
    /// Every handler must assign cancel before returning, as C# requires of out parameters, and
    /// that value is marshalled back to the COM caller. The counts arrive as unsigned 32-bit
    /// values, so they are never negative, and the message arrives as a BSTR.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DTREProgressEvents_ProgressUpdateEventHandler([In] [MarshalAs(UnmanagedType.IDispatch)] object sender, [In] uint numComplete, [In] uint numTotal, [In] [MarshalAs(UnmanagedType.BStr)] string statusMessage, out bool cancel);

    [ComVisible(false)]
    public delegate void _DTRERepositoryDirectorEvents_FileDeletedEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string filename);

    [ComVisible(false)]
    public delegate void _DTRERepositoryFileEvents_FileChangedEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string filename);

    [ComVisible(false)]
    public delegate void _DTRERepositoryFileEvents_FileDeletedEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string filename);

    /// <summary>
    /// This takes the same int queryID parameter as SearchResultFound, so handlers of both can key
    /// their state on it.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DTRESearchEvents_SearchCompletedEventHandler([In] int queryID, [In] int resultCode, [In] [MarshalAs(UnmanagedType.BStr)] string errorMessage);

    /// <summary>
    /// The result arrives as an ITRESearchResult interface pointer rather than as a VARIANT or
    /// IDispatch.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DTRESearchEvents_SearchResultFoundEventHandler([In] int queryID, [In] [MarshalAs(UnmanagedType.Interface)] ITRESearchResult searchResult);

    /// <summary>
    /// The writable property collection: the read-only collection's members, then setting and
    /// removing a property.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("D3C2E1B9-C5C7-4296-89B1-BD047A2D2FA7"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ITREPropertyCollection : ITREReadOnlyPropertyCollection
    {
        /// <summary>
        /// A managed COM interface does not inherit its base's vtable slots. The three read-only
        /// members are therefore declared again with new, in the same order and with the same
        /// DispIds, ahead of the writing members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        new string[] GetPropertyNames();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        new bool HasProperty([In, MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// A return marshalled as UnmanagedType.Struct is a VARIANT, surfaced here as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object GetProperty([In, MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// DispIds 4 and 5 follow the inherited 1 to 3. The value is passed as a VARIANT, so any
        /// type that converts to one can be set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void SetProperty([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void Remove([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }

    /// <summary>
    /// Protected (sealed) segments of content: whether any exist, their details as pairs of
    /// times, and protecting or unprotecting a range.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("55816331-8E42-4BB1-90AB-737E596FA4B7"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ITREProtectedSegments
    {
        /// <summary>
        /// The property is read-only: only a getter is declared, and it carries the same DispId as
        /// the property.
        /// </summary>
        [DispId(1)]
        bool IsProtected { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] get; }

        /// <summary>
        /// The array is returned without a MarshalAs, so it comes back through the default
        /// SAFEARRAY marshalling as ulong values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        ulong[] ProtectedSegmentDetails();

        /// <summary>
        /// start and end are passed as VARIANTs, while the property collection goes across as a
        /// plain interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void ProtectSegment([In, MarshalAs(UnmanagedType.Struct)] object start, [In, MarshalAs(UnmanagedType.Struct)] object end, [In, MarshalAs(UnmanagedType.Interface)] ITREReadOnlyPropertyCollection propertyCollection);

        /// <summary>
        /// This takes the same start and end forms as ProtectSegment, but no property collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void UnprotectSegment([In, MarshalAs(UnmanagedType.Struct)] object start, [In, MarshalAs(UnmanagedType.Struct)] object end);
    }
}
