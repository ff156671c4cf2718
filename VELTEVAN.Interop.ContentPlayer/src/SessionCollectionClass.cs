/*
 * Declares the managed bindings for a set of COM types: one creatable coclass, the event
 * interfaces that COM objects call back on, and a delegate type for each event method. Every
 * member is extern with MethodImplOptions.InternalCall, so nothing runs in managed code and the
 * runtime forwards each call to the underlying COM object. The coclass names
 * _DPlayerProtectedSegmentsEvents as its source interface, which is how its two .NET events reach
 * the native connection point. CS1591 is disabled because these public members carry no XML
 * documentation.
 */
#pragma warning disable CS1591

namespace VELTEVAN.Interop.ContentPlayer
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Because of ComImport and FCanCreate, `new SessionCollectionClass()` has the runtime create
    /// the COM object registered under this GUID. ClassInterfaceType.None means no class interface
    /// is generated, so callers reach the object only through the interfaces listed in the base
    /// list. The class is a thin proxy and keeps no managed state of its own.
    /// </summary>
    [ComImport()]
    [Guid("55C6AD92-2545-4CE2-B6C1-27A1CCA16988")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces(typeof(VELTEVAN.Interop.ContentPlayer._DPlayerProtectedSegmentsEvents))]
    public class SessionCollectionClass : IFTRSessionCollection, SessionCollection, _DPlayerProtectedSegmentsEvents_Event, VELTEVAN.Interop.CommonInterfaces.IFTRContentFile, VELTEVAN.Interop.CommonInterfaces.IFTRErrorDescription, VELTEVAN.Interop.FoundationObjectInterfaces.ITREProtectedSegments {
        
        /// <summary>
        /// The DispId values identify each member to IDispatch callers and must match the type
        /// library. Renumbering one sends late-bound calls to a different native method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Reset();
        /// <summary>
        /// The native side fills the out parameter, so the caller passes no preallocated array
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void GetSessionsInfo(out VELTEVANSessionInformationArray SessionArray);
        /// <summary>
        /// The returned session comes back marshaled as a COM interface pointer, so callers get a
        /// runtime callable wrapper rather than a managed copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VELTEVANSession GetSession([In] int SessionNumber);
        /// <summary>
        /// CurrentSession travels to the native side as an interface pointer, and Forward is passed
        /// as a plain bool argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VELTEVANSession GetNextSession([In, MarshalAs(UnmanagedType.Interface)] VELTEVANSession CurrentSession, [In] bool Forward);
        /// <summary>
        /// PlayTime is a 64-bit value and is passed by value, together with the Forward flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VELTEVANSession GetSessionFromTime([In] long PlayTime, [In] bool Forward);
        /// <summary>
        /// UnmanagedType.Struct on an object return marshals it as a VARIANT. Callers get a boxed
        /// value and must inspect its runtime type before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetSessionsInRange([In] long RangeStart, [In] long RangeEnd);
        /// <summary>
        /// The source collection goes in as an interface pointer, and the two long values bound the
        /// range passed with it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void Clone([In, MarshalAs(UnmanagedType.Interface)] SessionCollection SessionCollectionToClone, [In] long RangeStart, [In] long RangeEnd);
        /// <summary>
        /// LocalFileName is marshaled as a BSTR. StartTime and EndTime are written back by the
        /// native call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void GetFileDetails([In, MarshalAs(UnmanagedType.BStr)] string LocalFileName, out long StartTime, out long EndTime);
        /// <summary>
        /// The result comes back as an out VARIANT, so the managed object's type depends on what
        /// the native side stores in it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void GetNewAudioLevelHistory([Out, MarshalAs(UnmanagedType.Struct)] out object NewAudioLevels);
        /// <summary>
        /// The method returns no value, so any result of the overlap check is not surfaced through
        /// this signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void DoesSessionsOverlapRange([In, MarshalAs(UnmanagedType.Interface)] SessionCollection SessionCollection, [In] long RangeStartTime, [In] long RangeEndTime);
        /// <summary>
        /// This member and the other dispatch methods all map to the DispIds declared on the same
        /// interface contract.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void Reload();
        /// <summary>
        /// This member has no DispId attribute, unlike the members above it, and its BSTR file name
        /// and 64-bit size are passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ContentFile([In, MarshalAs(UnmanagedType.BStr)] string LocalFileName, [In] long CurrentSizeInBytes);
        /// <summary>
        /// The file name is again marshaled as a BSTR, so passing null sends a null BSTR pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveFile([In, MarshalAs(UnmanagedType.BStr)] string LocalFileName);
        
        /// <summary>
        /// Both accessors are separately marked InternalCall because a property's extern modifier
        /// alone does not say how each accessor is bound. The [param: In] attribute applies to the
        /// setter's implicit value parameter.
        /// </summary>
        public virtual extern bool SessionScanningOnly {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// UnmanagedType.Error marshals the int as an HRESULT, and the description comes back as a
        /// BSTR converted to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDescription([In, MarshalAs(UnmanagedType.Error)] int ErrorCode);
        
        /// <summary>
        /// The property is read-only here, so it exposes only a getter with no setter.
        /// </summary>
        public virtual extern bool IsProtected {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The array return is marshaled back by the runtime into a managed ulong[]. Its length is
        /// whatever the native side supplies.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ulong[] ProtectedSegmentDetails();
        /// <summary>
        /// start and end are passed as VARIANTs, so the boxed type the caller picks for them (for
        /// example a long) is what the native side receives. propertyCollection goes across as an
        /// interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ProtectSegment([In, MarshalAs(UnmanagedType.Struct)] object start, [In, MarshalAs(UnmanagedType.Struct)] object end, [In, MarshalAs(UnmanagedType.Interface)] VELTEVAN.Interop.FoundationObjectInterfaces.ITREReadOnlyPropertyCollection propertyCollection);
        /// <summary>
        /// This takes the same VARIANT start and end arguments as ProtectSegment, without a
        /// property collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnprotectSegment([In, MarshalAs(UnmanagedType.Struct)] object start, [In, MarshalAs(UnmanagedType.Struct)] object end);
        
        /// <summary>
        /// Adding or removing a handler on these extern events makes the runtime connect or
        /// disconnect a sink for _DPlayerProtectedSegmentsEvents on the object's connection point.
        /// Handlers run when the COM object raises the matching DispId.
        /// </summary>
        public virtual extern event VELTEVAN.Interop.ContentPlayer._DPlayerProtectedSegmentsEvents_ProtectedSegmentDetailsChangedEventHandler ProtectedSegmentDetailsChanged;
        /// <summary>
        /// The delegate takes no arguments, matching ProtectedSegmentAccessChanged on the source
        /// interface.
        /// </summary>
        public virtual extern event VELTEVAN.Interop.ContentPlayer._DPlayerProtectedSegmentsEvents_ProtectedSegmentAccessChangedEventHandler ProtectedSegmentAccessChanged;
    }
    
    /// <summary>
    /// This is a dispatch-only event interface, so the COM object invokes its methods by DispId
    /// rather than by vtable slot.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("17C93DE7-7D89-415C-B20A-E2DC0A888562")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DPlayerProtectedSegmentsEvents {
        
        /// <summary>
        /// PreserveSig keeps the signature exactly as declared instead of having the runtime map an
        /// HRESULT return to an exception.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig()]
        void ProtectedSegmentDetailsChanged();
        /// <summary>
        /// This member carries DispId 2, which must stay paired with the
        /// ProtectedSegmentAccessChanged event on SessionCollectionClass.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig()]
        void ProtectedSegmentAccessChanged();
    }
    
    /// <summary>
    /// ComVisible(false) keeps these delegates out of COM. Each one exists only as the handler type
    /// for a .NET event and must keep the parameter list of its interface method.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DPlayerProtectedSegmentsEvents_ProtectedSegmentAccessChangedEventHandler();
    
    [ComVisible(false)]
    public delegate void _DPlayerProtectedSegmentsEvents_ProtectedSegmentDetailsChangedEventHandler();
    
    /// <summary>
    /// A second dispatch event interface, whose handlers all receive the affected ITREContentFile
    /// except NewContentCached.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("DF423E6C-EDC3-49C4-B052-2D3D79D79FFB")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IContentFileManagerEvents {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ContentFileChanged([In, MarshalAs(UnmanagedType.Interface)] VELTEVAN.Interop.FoundationObjectInterfaces.ITREContentFile ptrContentFile);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ContentFileAdded([In, MarshalAs(UnmanagedType.Interface)] VELTEVAN.Interop.FoundationObjectInterfaces.ITREContentFile ptrContentFile);
        /// <summary>
        /// The four ints are the only payload of this event. If each High/Low pair holds the two
        /// halves of a 64-bit value, the low half must be widened through uint to avoid sign
        /// extension. For example, high 1 and low -1 gives ((long)1 &lt;&lt; 32) | 0xFFFFFFFF =
        /// 8589934591.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void NewContentCached([In] int startTimeHigh, [In] int startTimeLow, [In] int endTimeHigh, [In] int endTimeLow);
        /// <summary>
        /// This takes the same shape as ContentFileChanged and ContentFileAdded, a single interface
        /// pointer to the content file.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ProtectedSegmentDetailsChanged([In, MarshalAs(UnmanagedType.Interface)] VELTEVAN.Interop.FoundationObjectInterfaces.ITREContentFile ptrContentFile);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ProtectedSegmentAccessChanged([In, MarshalAs(UnmanagedType.Interface)] VELTEVAN.Interop.FoundationObjectInterfaces.ITREContentFile ptrContentFile);
    }
    
    /// <summary>
    /// The delegates from here down to the _IFTRPlayerControlEventsEx group mirror
    /// _IContentFileManagerEvents one for one, including its MarshalAs attributes.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IContentFileManagerEvents_ContentFileAddedEventHandler([In, MarshalAs(UnmanagedType.Interface)] VELTEVAN.Interop.FoundationObjectInterfaces.ITREContentFile ptrContentFile);
    
    [ComVisible(false)]
    public delegate void _IContentFileManagerEvents_ContentFileChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] VELTEVAN.Interop.FoundationObjectInterfaces.ITREContentFile ptrContentFile);
    
    /// <summary>
    /// This uses the same four-int split as NewContentCached, so handlers receive the halves
    /// separately.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IContentFileManagerEvents_NewContentCachedEventHandler([In] int startTimeHigh, [In] int startTimeLow, [In] int endTimeHigh, [In] int endTimeLow);
    
    [ComVisible(false)]
    public delegate void _IContentFileManagerEvents_ProtectedSegmentAccessChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] VELTEVAN.Interop.FoundationObjectInterfaces.ITREContentFile ptrContentFile);
    
    [ComVisible(false)]
    public delegate void _IContentFileManagerEvents_ProtectedSegmentDetailsChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] VELTEVAN.Interop.FoundationObjectInterfaces.ITREContentFile ptrContentFile);
    
    /// <summary>
    /// InterfaceIsIUnknown means calls go through vtable slots in declaration order. Reordering,
    /// inserting or removing methods here or in the two interfaces below makes callers hit the
    /// wrong native method.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("28AD3534-098A-4089-96AB-7E13968901E9")]
    public interface _IFTRContentManagementEvents {
        
        /// <summary>
        /// DayStart and DayEnd arrive as 64-bit values, each paired with a bool that says whether
        /// it changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnSessionDetailsChanged([In] int Version, [In] bool DayStartChanged, [In] long DayStart, [In] bool DayEndChanged, [In] long DayEnd, [In] bool DisplayAffected);
        /// <summary>
        /// Error is marshaled as an HRESULT and Description as a BSTR, matching OnError on
        /// _IFTRFileListManagerEvents.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnError([In, MarshalAs(UnmanagedType.Error)] int Error, [In, MarshalAs(UnmanagedType.BStr)] string Description);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnContentRecording([In] bool ContentIsRecording);
    }
    
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("32EDBCED-97E3-4F76-A58A-30AEA1C8C812")]
    public interface _IFTRFileListManagerEvents {
        
        /// <summary>
        /// LocalFileName and CurrentSizeInBytes have the same shape as the parameters of
        /// SessionCollectionClass.ContentFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnFileUpdated([In, MarshalAs(UnmanagedType.BStr)] string LocalFileName, [In] long CurrentSizeInBytes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnStartingSecurityChecks();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnCompletedSecurityChecks();
        /// <summary>
        /// PassedCheck reports the result for the single named file.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnFileIntegrityCheckCompleted([In, MarshalAs(UnmanagedType.BStr)] string LocalFileName, [In] bool PassedCheck);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnFileDeleted([In, MarshalAs(UnmanagedType.BStr)] string LocalFileName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnError([In, MarshalAs(UnmanagedType.Error)] int Error, [In, MarshalAs(UnmanagedType.BStr)] string Description);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnContentRecording([In] bool ContentIsRecording);
    }
    
    /// <summary>
    /// This vtable-based player event interface passes PlayTime as one long. Its dispatch
    /// counterpart below splits the time into two ints.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("CE702D10-6243-4346-90FD-02BCFA4D9303")]
    public interface _IFTRPlayerControlEvents {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PlayTimeChanged([In] long PlayTime);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PlayStateChanged([In] ftrcontentPlayerPlaystate PlayState);
        /// <summary>
        /// System.DateTime parameters marshal as COM DATE values by default, so Day loses any
        /// precision that DATE cannot hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ContentLoading([In, MarshalAs(UnmanagedType.BStr)] string LocationName, [In] System.DateTime Day, [In, MarshalAs(UnmanagedType.BStr)] string ContentPath);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ContentLoaded([In, MarshalAs(UnmanagedType.BStr)] string LocationName, [In] System.DateTime Day, [In, MarshalAs(UnmanagedType.BStr)] string ContentPath);
        /// <summary>
        /// The [In] attribute is absent here and on the next two methods. For by-value parameters
        /// that is the default direction, so marshaling is unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ContentIntegrityStateChanged(ftrcontentPlayerIntegrity IntegrityState);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PlaySpeedChanged(float PlaybackSpeed);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ContentRecording(bool Recording);
        /// <summary>
        /// Channel and Volume are 16-bit values, and Muted is passed alongside them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ChannelVolumeChanged([In] short Channel, [In] short Volume, [In] bool Muted);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MasterVolumeChanged([In] short Volume);
        /// <summary>
        /// This reports the speed as a double, unlike PlaySpeedChanged above, which uses a float.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PlaySpeedExChanged([In] double PlaybackSpeed);
    }
    
    /// <summary>
    /// This dispatch version lists the same ten events in the same order with DispIds 1 to 10, and
    /// the numbers, not the order, bind each call.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("14CF0656-C7D6-4825-87AE-6EF181C3A62F")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IFTRPlayerControlEventsEx {
        
        /// <summary>
        /// PlayTime arrives as two ints here, unlike the single long in _IFTRPlayerControlEvents.
        /// Handlers recombine it the same way as the NewContentCached times.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PlayTimeChanged([In] int PlayTimeHigh, [In] int PlayTimeLow);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PlayStateChanged([In] ftrcontentPlayerPlaystate PlayState);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ContentLoading([In, MarshalAs(UnmanagedType.BStr)] string LocationName, [In] System.DateTime Day, [In, MarshalAs(UnmanagedType.BStr)] string ContentPath);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ContentLoaded([In, MarshalAs(UnmanagedType.BStr)] string LocationName, [In] System.DateTime Day, [In, MarshalAs(UnmanagedType.BStr)] string ContentPath);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ContentIntegrityStateChanged([In] ftrcontentPlayerIntegrity IntegrityState);
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PlaySpeedChanged([In] float PlaybackSpeed);
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ContentRecording([In] bool Recording);
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ChannelVolumeChanged([In] short Channel, [In] short Volume, [In] bool Muted);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MasterVolumeChanged([In] short Volume);
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PlaySpeedExChanged([In] double PlaybackSpeed);
    }
    
    [ComVisible(false)]
    public delegate void _IFTRPlayerControlEventsEx_ChannelVolumeChangedEventHandler([In] short Channel, [In] short Volume, [In] bool Muted);
    
    [ComVisible(false)]
    public delegate void _IFTRPlayerControlEventsEx_ContentIntegrityStateChangedEventHandler([In] ftrcontentPlayerIntegrity IntegrityState);
    
    [ComVisible(false)]
    public delegate void _IFTRPlayerControlEventsEx_ContentLoadedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string LocationName, [In] System.DateTime Day, [In, MarshalAs(UnmanagedType.BStr)] string ContentPath);
    
    [ComVisible(false)]
    public delegate void _IFTRPlayerControlEventsEx_ContentLoadingEventHandler([In, MarshalAs(UnmanagedType.BStr)] string LocationName, [In] System.DateTime Day, [In, MarshalAs(UnmanagedType.BStr)] string ContentPath);
    
    [ComVisible(false)]
    public delegate void _IFTRPlayerControlEventsEx_ContentRecordingEventHandler([In] bool Recording);
    
    [ComVisible(false)]
    public delegate void _IFTRPlayerControlEventsEx_MasterVolumeChangedEventHandler([In] short Volume);
    
    [ComVisible(false)]
    public delegate void _IFTRPlayerControlEventsEx_PlaySpeedChangedEventHandler([In] float PlaybackSpeed);
    
    [ComVisible(false)]
    public delegate void _IFTRPlayerControlEventsEx_PlaySpeedExChangedEventHandler([In] double PlaybackSpeed);
    
    [ComVisible(false)]
    public delegate void _IFTRPlayerControlEventsEx_PlayStateChangedEventHandler([In] ftrcontentPlayerPlaystate PlayState);
    
    /// <summary>
    /// This is the only delegate in this group whose parameters differ from its non-Ex counterpart,
    /// because it takes the two int halves of the time.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFTRPlayerControlEventsEx_PlayTimeChangedEventHandler([In] int PlayTimeHigh, [In] int PlayTimeLow);
    
    /// <summary>
    /// The delegates from here to the end match _IFTRPlayerControlEvents, including the parameters
    /// that carry no [In] attribute.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFTRPlayerControlEvents_ChannelVolumeChangedEventHandler([In] short Channel, [In] short Volume, [In] bool Muted);
    
    [ComVisible(false)]
    public delegate void _IFTRPlayerControlEvents_ContentIntegrityStateChangedEventHandler(ftrcontentPlayerIntegrity IntegrityState);
    
    [ComVisible(false)]
    public delegate void _IFTRPlayerControlEvents_ContentLoadedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string LocationName, [In] System.DateTime Day, [In, MarshalAs(UnmanagedType.BStr)] string ContentPath);
    
    [ComVisible(false)]
    public delegate void _IFTRPlayerControlEvents_ContentLoadingEventHandler([In, MarshalAs(UnmanagedType.BStr)] string LocationName, [In] System.DateTime Day, [In, MarshalAs(UnmanagedType.BStr)] string ContentPath);
    
    [ComVisible(false)]
    public delegate void _IFTRPlayerControlEvents_ContentRecordingEventHandler(bool Recording);
    
    [ComVisible(false)]
    public delegate void _IFTRPlayerControlEvents_MasterVolumeChangedEventHandler([In] short Volume);
    
    [ComVisible(false)]
    public delegate void _IFTRPlayerControlEvents_PlaySpeedChangedEventHandler(float PlaybackSpeed);
    
    [ComVisible(false)]
    public delegate void _IFTRPlayerControlEvents_PlaySpeedExChangedEventHandler([In] double PlaybackSpeed);
    
    [ComVisible(false)]
    public delegate void _IFTRPlayerControlEvents_PlayStateChangedEventHandler([In] ftrcontentPlayerPlaystate PlayState);
    
    /// <summary>
    /// This handler receives the play time as one 64-bit long.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFTRPlayerControlEvents_PlayTimeChangedEventHandler([In] long PlayTime);
}
