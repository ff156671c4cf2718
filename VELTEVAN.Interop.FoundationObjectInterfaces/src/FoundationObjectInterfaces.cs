/*
 * Declares .NET bindings for a COM component: coclass wrappers whose extern members the runtime
 * forwards to the COM object, an IDispatch event sink interface with matching delegates, enums of
 * status and error codes, string-constant property keys, and two blittable structs. Creating a
 * wrapper with new activates the COM class named by its GuidAttribute. Calls then cross into
 * native code, and the MarshalAs attributes decide how strings, interface pointers and VARIANTs
 * convert. Event subscriptions bind to the sink interfaces listed in each class's
 * ComSourceInterfaces string. Failures from COM calls surface as exceptions whose HResult can be
 * matched against the error enums.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// TREContentFileClass
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C7C5BEC2-7D20-4B0F-8D53-B25D72E8A226")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("VELTEVAN.Interop.FoundationObjectInterfaces._DTREContentFileCachingEvents\0VELTEVAN.Interop.FoundationObjectInterfaces._DTREProgressEvents\0VELTEVAN.Interop.FoundationObjectInterfaces._DTREProtectedSegmentsE" +
        "vents\0\0")]
    public class TREContentFileClass : ITREContentFile, TREContentFile, _DTREContentFileCachingEvents_Event, _DTREProgressEvents_Event, _DTREProtectedSegmentsEvents_Event {
        
        /// <summary>
        /// The runtime implements these extern events: adding a handler connects the delegate to
        /// calls the COM object makes on one of the sink interfaces named in the
        /// ComSourceInterfaces string above, whose entries are separated by \0 and end with a
        /// double \0. CacheTimeAvailableUpdate passes four ints. If each high and low pair carries
        /// one 64-bit time, rebuild it as ((long)high &lt;&lt; 32) | (uint)low; the uint cast stops
        /// sign extension, e.g. high 0 and low -1 give 4294967295, not -1.
        /// </summary>
        public virtual extern event _DTREContentFileCachingEvents_CacheTimeAvailableUpdateEventHandler CacheTimeAvailableUpdate;
        
        /// <summary>
        /// CacheOperationComplete hands the finished file over as an IDispatch pointer, which
        /// arrives as a plain object; a handler must cast it to the interface it expects before
        /// calling members, and that cast performs a QueryInterface that throws
        /// InvalidCastException when the object does not support the interface.
        /// </summary>
        public virtual extern event _DTREContentFileCachingEvents_CacheOperationCompleteEventHandler CacheOperationComplete;
        
        /// <summary>
        /// ProgressUpdate comes from the second listed sink interface, _DTREProgressEvents;
        /// TREMediaContentFileClass does not list that interface and declares no ProgressUpdate
        /// event.
        /// </summary>
        public virtual extern event _DTREProgressEvents_ProgressUpdateEventHandler ProgressUpdate;
        
        /// <summary>
        /// SegmentAccessChanged and SegmentDetailsChanged both come from the third listed
        /// interface, _DTREProtectedSegmentsEvents, and each has its own delegate type, so one
        /// method can serve both only if their parameter lists match.
        /// </summary>
        public virtual extern event _DTREProtectedSegmentsEvents_SegmentAccessChangedEventHandler SegmentAccessChanged;
        
        public virtual extern event _DTREProtectedSegmentsEvents_SegmentDetailsChangedEventHandler SegmentDetailsChanged;
        
        /// <summary>
        /// LoadFile
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void LoadFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ITRERepositoryFile repositoryFile);
        
        /// <summary>
        /// LoadFile above takes its ITRERepositoryFile as an [In] interface pointer. Properties
        /// returns ITREPropertyCollection marshaled as an interface, which the runtime wraps in a
        /// runtime callable wrapper; every read of the getter crosses into COM again, so keep the
        /// result in a local when reading several entries.
        /// </summary>
        public virtual extern ITREPropertyCollection Properties {
            // InternalCall with no body means the runtime forwards the getter to the COM interface
            // that declares it; DispId 2 is the identifier late-bound IDispatch callers use for
            // it.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The marshaler converts the returned BSTR into a managed string and releases the native
        /// one; a null BSTR comes back as null, so check for null before using the text.
        /// </summary>
        public virtual extern string ContentType {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Marshaled the same way as ContentType, so it can also be null, and each read yields a
        /// fresh string.
        /// </summary>
        public virtual extern string Label {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// A 64-bit integer needs no MarshalAs and is copied across unchanged; its unit is whatever
        /// the COM object reports.
        /// </summary>
        public virtual extern long StartTime {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            get;
        }
        
        /// <summary>
        /// EndTime minus StartTime gives the covered span in that same unit, e.g. 100 and 350 give
        /// 250.
        /// </summary>
        public virtual extern long EndTime {
            // Member DispIds jump from 6 here to 12 for IsModified, so 7 to 11 are not used by
            // this class. The methods below, DispIds 12 to 18, pass start and end as object with
            // UnmanagedType.Struct, which means a VARIANT: a boxed long crosses as a 64-bit
            // integer VARIANT and a string as a BSTR VARIANT. SaveTo, SaveRangeTo, MoveTo and
            // MoveRangeTo each return an ITREContentFile; CanSaveRange is a separate bool query a
            // caller can make before SaveRangeTo.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            get;
        }
        
        /// <summary>
        /// IsModified
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern bool IsModified();
        
        /// <summary>
        /// Save
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern void Save();
        
        /// <summary>
        /// SaveTo
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ITREContentFile SaveTo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TRERepositoryDirector pFolder);
        
        /// <summary>
        /// CanSaveRange
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern bool CanSaveRange();
        
        /// <summary>
        /// SaveRangeTo
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ITREContentFile SaveRangeTo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TRERepositoryDirector pFolder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object start, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object end);
        
        /// <summary>
        /// MoveTo
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ITREContentFile MoveTo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TRERepositoryDirector pFolder);
        
        /// <summary>
        /// MoveRangeTo
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ITREContentFile MoveRangeTo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TRERepositoryDirector pFolder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object start, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object end);
    }
    
    /// <summary>
    /// TREContentFileErrors
    /// </summary>
    [GuidAttribute("68930653-A883-48F4-93CD-D75D42E62A4D")]
    public enum TREContentFileErrors {
        
        /// <summary>
        /// Negative 32-bit codes; when a COM call without PreserveSig fails with one, the thrown
        /// exception's HResult equals the member's int value, so match with ex.HResult ==
        /// (int)TREContentFileErrors.TREContentError_InvalidFile.
        /// </summary>
        TREContentError_InvalidFile = -526921728,
        
        /// <summary>
        /// InvalidXml is 256 above InvalidFile (-526921472 minus -526921728); the fourteen codes of
        /// TREMediaContentFileErrors fall in that gap, so a switch over this enum alone does not
        /// name them.
        /// </summary>
        TREContentError_InvalidXml = -526921472,
    }
    
    /// <summary>
    /// TRECreateFileType
    /// </summary>
    [GuidAttribute("E30DB2F8-D224-4F76-A8ED-DB4B592F7A8E")]
    public enum TRECreateFileType {
        
        /// <summary>
        /// Values 0 to 2 fit in a short, and passing one to CreateRepositoryFile's short createType
        /// needs an explicit cast, e.g. (short)TRECreateFileType.GenerateUniqueName gives 2.
        /// FailIfExists is 0 and is therefore the default of the type.
        /// </summary>
        FailIfExists = 0,
        
        OverwriteExisting = 1,
        
        GenerateUniqueName = 2,
    }
    
    /// <summary>
    /// TREFileFlags
    /// </summary>
    [GuidAttribute("4FAC4E7F-C653-461A-8CA0-91EDF652BF32")]
    public enum TREFileFlags {
        
        /// <summary>
        /// The enum is not marked [Flags], but with values 0 and 1 FileFlagsDefault is the state
        /// with no bit set, and (flags &amp; TREFileFlags.FileFlagsDisableReadAhead) != 0 still
        /// tests the bit if other bits are combined in.
        /// </summary>
        FileFlagsDefault = 0,
        
        FileFlagsDisableReadAhead = 1,
    }
    
    /// <summary>
    /// TREFoundationObjectErrors
    /// </summary>
    [GuidAttribute("62AED8E6-E990-47FB-91AF-35C59243F3A9")]
    public enum TREFoundationObjectErrors {
        
        /// <summary>
        /// Three consecutive codes starting at -526929920; adding 16 to the first gives -526929904,
        /// the first error of TRERepositoryErrors, so the two enums sit next to each other without
        /// sharing a value.
        /// </summary>
        TREError_ObjectNotInitialized = -526929920,
        
        TREError_ObjectAlreadyInitialized = -526929919,
        
        TREError_OperationNotSupported = -526929918,
    }
    
    /// <summary>
    /// TREMediaContentFileClass
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("VELTEVAN.Interop.FoundationObjectInterfaces._DTREContentFileCachingEvents\0VELTEVAN.Interop.Fo" +
        "undationObjectInterfaces._DTREMediaContentFileUpdateEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("9170A9BE-B9F0-4874-838C-9CA9436F8385")]
    public class TREMediaContentFileClass : ITREContentFile, TREMediaContentFile, _DTREContentFileCachingEvents_Event, _DTREMediaContentFileUpdateEvents_Event {
        
        /// <summary>
        /// Lists two sink interfaces. The caching one is the same _DTREContentFileCachingEvents
        /// used by TREContentFileClass, with the same delegate types, so one handler method can
        /// serve both classes for these two events.
        /// </summary>
        public virtual extern event _DTREContentFileCachingEvents_CacheTimeAvailableUpdateEventHandler CacheTimeAvailableUpdate;
        
        public virtual extern event _DTREContentFileCachingEvents_CacheOperationCompleteEventHandler CacheOperationComplete;
        
        /// <summary>
        /// DurationChangedEvent comes from _DTREMediaContentFileUpdateEvents, the second listed
        /// interface; TREContentFileClass lists no such interface and has no duration event.
        /// </summary>
        public virtual extern event _DTREMediaContentFileUpdateEvents_DurationChangedEventEventHandler DurationChangedEvent;
        
        /// <summary>
        /// LoadFile
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void LoadFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ITRERepositoryFile repositoryFile);
        
        /// <summary>
        /// From here on the members repeat TREContentFileClass with the same DispIds and
        /// marshaling, since both classes implement ITREContentFile; code typed against
        /// ITREContentFile can hold either class.
        /// </summary>
        public virtual extern ITREPropertyCollection Properties {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Converted from a BSTR on every read, so it may be null, as on the other content class.
        /// </summary>
        public virtual extern string ContentType {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        public virtual extern string Label {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Passed as a 64-bit value without conversion; StartTime and EndTime keep DispIds 5 and 6
        /// here as well.
        /// </summary>
        public virtual extern long StartTime {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            get;
        }
        
        public virtual extern long EndTime {
            // As on TREContentFileClass, the methods after this getter use DispIds 12 to 18 and
            // take range bounds as VARIANTs, so start and end can be any boxed value that maps to
            // a VARIANT.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            get;
        }
        
        /// <summary>
        /// IsModified
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern bool IsModified();
        
        /// <summary>
        /// Save
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern void Save();
        
        /// <summary>
        /// SaveTo
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ITREContentFile SaveTo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TRERepositoryDirector pFolder);
        
        /// <summary>
        /// CanSaveRange
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern bool CanSaveRange();
        
        /// <summary>
        /// SaveRangeTo
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ITREContentFile SaveRangeTo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TRERepositoryDirector pFolder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object start, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object end);
        
        /// <summary>
        /// MoveTo
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ITREContentFile MoveTo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TRERepositoryDirector pFolder);
        
        /// <summary>
        /// MoveRangeTo
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ITREContentFile MoveRangeTo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TRERepositoryDirector pFolder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object start, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object end);
    }
    
    /// <summary>
    /// TREMediaContentFileErrors
    /// </summary>
    [GuidAttribute("7C144074-1A81-4320-BC3F-D4FE3452C65A")]
    public enum TREMediaContentFileErrors {
        
        /// <summary>
        /// Fourteen consecutive codes, -526921727 up to -526921714, each one above the last; they
        /// start right after TREContentError_InvalidFile (-526921728) and share its
        /// TREContentError_ prefix, though they live in a separate enum.
        /// </summary>
        TREContentError_NoFilesAccepted = -526921727,
        
        TREContentError_NoFilesReceived = -526921726,
        
        TREContentError_FileNotInSession = -526921725,
        
        TREContentError_ContentNotInitialised = -526921724,
        
        TREContentError_StreamNotSupported = -526921723,
        
        TREContentError_NotInRange = -526921722,
        
        /// <summary>
        /// EndOfFile (-526921721) and EndOfCurrentContent (-526921720) are distinct codes, so a
        /// handler testing for one does not catch the other.
        /// </summary>
        TREContentError_EndOfFile = -526921721,
        
        TREContentError_EndOfCurrentContent = -526921720,
        
        TREContentError_DataNotAvailable = -526921719,
        
        TREContentError_MaxDurationExceeded = -526921718,
        
        TREContentError_DifferentLabel = -526921717,
        
        TREContentError_DifferentFormat = -526921716,
        
        TREContentError_DifferentDirector = -526921715,
        
        TREContentError_RepositoryFileNull = -526921714,
    }
    
    /// <summary>
    /// TREMediaPropertyNames
    /// </summary>
    [GuidAttribute("A16EFD55-F68C-4618-9C5C-D12745D7B2FE")]
    public abstract class TREMediaPropertyNames {
        
        /// <summary>
        /// audiochannels
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.LPWStr)]
        public const string PropertyNameAudioChannels = "audiochannels";
        
        /// <summary>
        /// audiobitrate
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.LPWStr)]
        public const string PropertyNameAudioBitrate = "audiobitrate";
        
        /// <summary>
        /// audioformatdescription
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.LPWStr)]
        public const string PropertyNameAudioFormatDescription = "audioformatdescription";
        
        /// <summary>
        /// videodimensionheight
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.LPWStr)]
        public const string PropertyNameVideoDimensionHeight = "videodimensionheight";
        
        /// <summary>
        /// videodimensionwidth
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.LPWStr)]
        public const string PropertyNameVideoDimensionWidth = "videodimensionwidth";
        
        /// <summary>
        /// videoformatdescription
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.LPWStr)]
        public const string PropertyNameVideoFormatDescription = "videoformatdescription";
    }
    
    /// <summary>
    /// TREPersistenceScope
    /// </summary>
    [GuidAttribute("489FF70C-4BE2-41CE-B8C3-F83AD80ABEDA")]
    public enum TREPersistenceScope {
        
        /// <summary>
        /// SystemScope 1 and UserScope 2 are single bits and AllScopes 3 is their bitwise OR, so
        /// (scope &amp; TREPersistenceScope.UserScope) != 0 is true for both UserScope and
        /// AllScopes. The enum has no [Flags] attribute; ToString of 3 prints AllScopes only
        /// because a member has that value.
        /// </summary>
        SystemScope = 1,
        
        UserScope = 2,
        
        /// <summary>
        /// The member below is 4, a bit outside AllScopes, so AllScopes | 4 gives 7, which no
        /// member names. No member is 0, so default(TREPersistenceScope) is an unnamed value.
        /// </summary>
        AllScopes = 3,
        
        /// <summary>
        /// The whole object serialized, as a search folder stores its director.
        /// </summary>
        PERSIST_SERIALIZEDOBJECT = 4,
    }
    
    /// <summary>
    /// TREPinType
    /// </summary>
    [GuidAttribute("12A878D9-11D4-46F5-9543-7C6EAA84FE5A")]
    public enum TREPinType {
        
        /// <summary>
        /// Consecutive values 0 to 3; default(TREPinType) is the audio member at 0, not the NONE
        /// member at 3, so an unset field reads as audio.
        /// </summary>
        TREPinTypeAUDIO = 0,
        
        TREPinTypeVIDEO = 1,
        
        TRPinTypeAUDIO_LEVELS = 2,
        
        TRPinTypeNONE = 3,
    }
    
    /// <summary>
    /// TREPropertyComparison
    /// </summary>
    [GuidAttribute("E314D64F-8876-418A-9502-99E049E6558F")]
    public enum TREPropertyComparison {
        
        /// <summary>
        /// EQ is 0 and so the default value. The members run 0 to 6 without gaps, so a raw int is
        /// one of them exactly when it lies between 0 and 6.
        /// </summary>
        TREPropertyComparisonEQ = 0,
        
        TREPropertyComparisonNEQ = 1,
        
        TREPropertyComparisonGT = 2,
        
        TREPropertyComparisonGTE = 3,
        
        TREPropertyComparisonLT = 4,
        
        TREPropertyComparisonLTE = 5,
        
        TREPropertyComparisonCONTAINS = 6,
    }
    
    /// <summary>
    /// TREPropertyError
    /// </summary>
    [GuidAttribute("9B0ABBC3-4481-46B4-AA5C-5D96B5B4A6D7")]
    public enum TREPropertyError {
        
        /// <summary>
        /// Four consecutive codes, -526925824 to -526925821, matched through the exception HResult
        /// like the other error enums.
        /// </summary>
        TREPropertyError_UnsupportedProperty = -526925824,
        
        TREPropertyError_NameTypeMismatch = -526925823,
        
        TREPropertyError_ReadOnlyProperty = -526925822,
        
        TREPropertyError_TypeNotSupported = -526925821,
    }
    
    /// <summary>
    /// TREPropertyNames
    /// </summary>
    [GuidAttribute("2FCE2FBC-22F6-476F-B9E8-E1835A6697C3")]
    public abstract class TREPropertyNames {
        
        /// <summary>
        /// label
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.LPWStr)]
        public const string PropertyNameLabel = "label";
        
        /// <summary>
        /// starttime
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.LPWStr)]
        public const string PropertyNameStartTime = "starttime";
        
        /// <summary>
        /// startdate
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.LPWStr)]
        public const string PropertyNameStartDate = "startdate";
        
        /// <summary>
        /// endtime
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.LPWStr)]
        public const string PropertyNameEndTime = "endtime";
        
        /// <summary>
        /// size
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.LPWStr)]
        public const string PropertyNameSize = "size";
        
        /// <summary>
        /// type
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.LPWStr)]
        public const string PropertyNameContentType = "type";
        
        /// <summary>
        /// typedescription
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.LPWStr)]
        public const string PropertyNameContentTypeDescription = "typedescription";
        
        /// <summary>
        /// duration
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.LPWStr)]
        public const string PropertyNameDuration = "duration";
        
        /// <summary>
        /// protected
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.LPWStr)]
        public const string PropertyNameProtected = "protected";
        
        /// <summary>
        /// video
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.LPWStr)]
        public const string PropertyNameVideo = "video";
        
        /// <summary>
        /// moved
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.LPWStr)]
        public const string PropertyNameMoved = "moved";
    }
    
    /// <summary>
    /// TREPropertyOperator
    /// </summary>
    [GuidAttribute("AC45F515-27EF-4CFF-BA7C-6DA12593470E")]
    public enum TREPropertyOperator {
        
        /// <summary>
        /// AND is 0, so an operator left at its default means AND.
        /// </summary>
        TREPropertyOperatorAND = 0,
        
        TREPropertyOperatorOR = 1,
    }
    
    /// <summary>
    /// TREReadAheadStatus
    /// </summary>
    [GuidAttribute("009E0BA8-3039-4726-BE86-0A692BE19005")]
    public enum TREReadAheadStatus {
        
        /// <summary>
        /// Unknown is 0 and the other non-negative values are 1 to 3. Every member whose name
        /// starts with ReadAheadDisabled is negative, from -2147483648 to -2147483643, so status
        /// &lt; 0 picks out all six disabled cases at once.
        /// </summary>
        ReadAheadUnknown = 0,
        
        /// <summary>
        /// ReadAheadDisabled is int.MinValue, the sign bit alone, and the other disabled members
        /// add 1 to 5 to it, so status &amp; 0x7FFFFFFF gives 0 to 5 for them, e.g.
        /// ReadAheadDisabledByConfig (-2147483646) gives 2.
        /// </summary>
        ReadAheadDisabled = -2147483648,
        
        ReadAheadComplete = 1,
        
        ReadAheadInProgress = 2,
        
        ReadAheadWaitingToStart = 3,
        
        ReadAheadDisabledNotSupported = -2147483647,
        
        ReadAheadDisabledByConfig = -2147483646,
        
        ReadAheadDisabledLocalFile = -2147483645,
        
        ReadAheadDisabledFileModified = -2147483644,
        
        ReadAheadDisabledIntendedUse = -2147483643,
    }
    
    /// <summary>
    /// TRERepositoryCacheableFileClass
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1B58C77D-6A0A-4038-A5BA-AA93BF00FA3A")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("VELTEVAN.Interop.FoundationObjectInterfaces._DTRERepositoryFileEvents\0VELTEVAN.Interop.Fo" +
        "undationObjectInterfaces._DTRERepositoryFileCachingEvents\0\0")]
    public class TRERepositoryCacheableFileClass : ITRERepositoryFile, TRERepositoryCacheableFile, _DTRERepositoryFileEvents_Event, _DTRERepositoryFileCachingEvents_Event {
        
        /// <summary>
        /// Subscribes through two sink interfaces. FileChanged and FileDeleted use the same
        /// delegate types as on TRERepositoryFileClass, while FileSegmentAvailable and
        /// FileCacheComplete are not declared on that class.
        /// </summary>
        public virtual extern event _DTRERepositoryFileEvents_FileChangedEventHandler FileChanged;
        
        public virtual extern event _DTRERepositoryFileEvents_FileDeletedEventHandler FileDeleted;
        
        /// <summary>
        /// GetUncachedDataBlocks below returns a count and a raw IntPtr, not a managed array, so
        /// the caller reads the entries through Marshal. If the buffer holds TREUncachedDataBlock
        /// entries, each is 8 bytes (two uints, Pack=4), so entry i lies at offset 8 * i, e.g. the
        /// third at 16; TREUncachedTimeBlock, two longs with Pack=8, is 16 bytes.
        /// </summary>
        public virtual extern event _DTRERepositoryFileCachingEvents_FileSegmentAvailableEventHandler FileSegmentAvailable;
        
        /// <summary>
        /// Below, StartCaching takes a long point and returns bool, EndCaching has no arguments,
        /// and Open takes a TREAccessLevel and returns an ITRERepositoryStream; their DispIds 7,
        /// 10, 11 and 12 leave 8 and 9 unused by this class.
        /// </summary>
        public virtual extern event _DTRERepositoryFileCachingEvents_FileCacheCompleteEventHandler FileCacheComplete;
        
        /// <summary>
        /// GetUncachedDataBlocks
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern void GetUncachedDataBlocks(out int plNumBlocks, out System.IntPtr ppUncachedBlocks);
        
        /// <summary>
        /// StartCaching
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern bool StartCaching([System.Runtime.InteropServices.In()] long cachePoint);
        
        /// <summary>
        /// EndCaching
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern void EndCaching();
        
        /// <summary>
        /// Open
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ITRERepositoryStream Open([System.Runtime.InteropServices.In()] TREAccessLevel accessType);
    }
    
    /// <summary>
    /// TRERepositoryDirectorClass
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("9C95BCC8-F9DE-41EB-B8F8-31109D17CE32")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("VELTEVAN.Interop.FoundationObjectInterfaces._DTRERepositoryDirectorEvents\0\0")]
    public class TRERepositoryDirectorClass : ITRERepositoryDirector, TRERepositoryDirector, _DTRERepositoryDirectorEvents_Event, ITREEventSpecialisation {
        
        /// <summary>
        /// Only _DTRERepositoryDirectorEvents is in this class's source list, so FileCreated and
        /// FileDeleted are its two events; the class also implements ITREEventSpecialisation
        /// besides the director interfaces.
        /// </summary>
        public virtual extern event _DTRERepositoryDirectorEvents_FileCreatedEventHandler FileCreated;
        
        /// <summary>
        /// Its delegate type differs from the FileDeleted delegate on the repository file classes,
        /// so a delegate instance made for one cannot be added to the other, even where the
        /// parameter lists match.
        /// </summary>
        public virtual extern event _DTRERepositoryDirectorEvents_FileDeletedEventHandler FileDeleted;
        
        /// <summary>
        /// Read-only through this wrapper, since only a getter is declared; BSTR conversion applies
        /// as for the content file labels, so the value may be null.
        /// </summary>
        public virtual extern string Descriptor {
            // Among the methods below, CreateRepositoryFile takes an extension, a read-only
            // property collection, a content file and a short createType. GetRepositoryFile takes
            // a filename and GetRepositoryFileFromXml takes an XML string, and both return
            // ITRERepositoryFile. SetLabel and ClearLabel carry no DispIdAttribute, unlike the
            // other members, so no dispatch id is fixed for them here.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// CreateRepositoryFile
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ITRERepositoryFile CreateRepositoryFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string @extension, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ITREReadOnlyPropertyCollection attributes, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ITREContentFile contentFile, [System.Runtime.InteropServices.In()] short createType);
        
        /// <summary>
        /// GetRepositoryFile
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ITRERepositoryFile GetRepositoryFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// GetRepositoryFileFromXml
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ITRERepositoryFile GetRepositoryFileFromXml([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string xml);
        
        /// <summary>
        /// PersistProperties
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void PersistProperties([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ITREContentFile contentFile);
        
        /// <summary>
        /// SetLabel
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetLabel([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Label);
        
        /// <summary>
        /// ClearLabel
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ClearLabel();
    }
    
    /// <summary>
    /// TRERepositoryErrors
    /// </summary>
    [GuidAttribute("92CC2F14-B34C-4DFA-9070-0E2CA22A93B4")]
    public enum TRERepositoryErrors {
        
        /// <summary>
        /// This warning value is negative like the errors, so when a COM call reports it as its
        /// HRESULT the wrapper raises an exception with HResult -1600671728; catching code must
        /// test for it alongside the errors.
        /// </summary>
        TRERepositoryWarning_DataStillPending = -1600671728,
        
        /// <summary>
        /// Errors run one apart from -526929904 to -526929897, then jump to -526929888 through
        /// -526929886 and again to -526929872. A code therefore cannot be derived from the first by
        /// adding an index, so compare against the named members.
        /// </summary>
        TRERepositoryError_DescriptorNotSupported = -526929904,
        
        TRERepositoryError_FileNotFound = -526929903,
        
        TRERepositoryError_IncorrectAccessLevel = -526929902,
        
        TRERepositoryError_AccessDenied = -526929901,
        
        TRERepositoryError_StreamClosed = -526929900,
        
        TRERepositoryError_FileAlreadyExists = -526929899,
        
        TRERepositoryError_DescriptorInvalid = -526929898,
        
        TRERepositoryError_PluginNotFound = -526929897,
        
        TRERepositoryError_LabelNotSpecified = -526929888,
        
        TRERepositoryError_LabelNotValid = -526929887,
        
        TRERepositoryError_CreationTimeNotSpecified = -526929886,
        
        TRERepositoryError_WrongDirector = -526929872,
    }
    
    /// <summary>
    /// TRERepositoryFileClass
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("6A48276C-767B-4EE7-8C3E-D5F1F6622D04")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("VELTEVAN.Interop.FoundationObjectInterfaces._DTRERepositoryFileEvents\0\0")]
    public class TRERepositoryFileClass : ITRERepositoryFile, TRERepositoryFile, _DTRERepositoryFileEvents_Event {
        
        /// <summary>
        /// Declares the same methods and DispIds as TRERepositoryCacheableFileClass, namely
        /// GetUncachedDataBlocks, StartCaching, EndCaching and Open. Its source list holds only
        /// _DTRERepositoryFileEvents, so FileChanged and FileDeleted are its two events.
        /// </summary>
        public virtual extern event _DTRERepositoryFileEvents_FileChangedEventHandler FileChanged;
        
        public virtual extern event _DTRERepositoryFileEvents_FileDeletedEventHandler FileDeleted;
        
        /// <summary>
        /// GetUncachedDataBlocks
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern void GetUncachedDataBlocks(out int plNumBlocks, out System.IntPtr ppUncachedBlocks);
        
        /// <summary>
        /// StartCaching
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern bool StartCaching([System.Runtime.InteropServices.In()] long cachePoint);
        
        /// <summary>
        /// EndCaching
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern void EndCaching();
        
        /// <summary>
        /// Open
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ITRERepositoryStream Open([System.Runtime.InteropServices.In()] TREAccessLevel accessType);
    }
    
    /// <summary>
    /// TRERepositoryType
    /// </summary>
    [GuidAttribute("03CB8CBC-2501-4710-908A-0A1128BC3C47")]
    public enum TRERepositoryType {
        
        /// <summary>
        /// ReadWrite is 0 and so the default; the members are consecutive up to WriteOnce at 2.
        /// </summary>
        RepositoryReadWrite = 0,
        
        RepositoryReadOnly = 1,
        
        RepositoryWriteOnce = 2,
    }
    
    /// <summary>
    /// TRESaveErrors
    /// </summary>
    [GuidAttribute("F8AFD9EB-7F01-46F0-B27C-3B69ED0BE3FD")]
    public enum TRESaveErrors {
        
        /// <summary>
        /// The two save codes are not adjacent, -1600659456 and -526917631, so no range test covers
        /// both; both are negative and reach .NET as exception HResult values.
        /// </summary>
        TRESaveError_OriginalFailedDelete = -1600659456,
        
        TRESaveError_InvalidLabel = -526917631,
    }
    
    /// <summary>
    /// TRESearchErrors
    /// </summary>
    [GuidAttribute("548F44F9-ABCC-4DC0-9AFC-B692EB127C19")]
    public enum TRESearchErrors {
        
        /// <summary>
        /// Like the repository warning, this negative value arrives as an exception HResult,
        /// -1600675839; the seven errors after it run consecutively from -526934015 to -526934009.
        /// </summary>
        TRESearchWarning_ResultsIncomplete = -1600675839,
        
        TRESearchError_InvalidQueryID = -526934015,
        
        TRESearchError_RepositoryNotSupported = -526934014,
        
        TRESearchError_QueryNotSupported = -526934013,
        
        TRESearchError_SearchCancelled = -526934012,
        
        TRESearchError_InvalidSearchResult = -526934011,
        
        TRESearchError_GroupByNotSupported = -526934010,
        
        TRESearchError_SearchFailed = -526934009,
    }
    
    /// <summary>
    /// TRESearchPluginClass
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("D3A7175C-5564-4CA0-BE94-AD3011E1F7F4")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("VELTEVAN.Interop.FoundationObjectInterfaces._DTRESearchEvents\0\0")]
    public class TRESearchPluginClass : ITRERepositorySearch, TRESearchPlugin, _DTRESearchEvents_Event {
        
        /// <summary>
        /// Three events from _DTRESearchEvents. StartSearch below takes a caller-supplied int
        /// queryID and StopSearch takes an int queryID as well, so the caller keeps the id it
        /// started with in order to stop that search. IsSupported takes a TRERepositoryDirector and
        /// returns bool.
        /// </summary>
        public virtual extern event _DTRESearchEvents_SearchStartedEventHandler SearchStarted;
        
        public virtual extern event _DTRESearchEvents_SearchCompletedEventHandler SearchCompleted;
        
        /// <summary>
        /// Retrieve below returns object[] with no MarshalAs; COM interop marshals such array
        /// returns as a SAFEARRAY by default, here of VARIANTs, so each element arrives as a boxed
        /// value, a string or a runtime callable wrapper.
        /// </summary>
        public virtual extern event _DTRESearchEvents_SearchResultFoundEventHandler SearchResultFound;
        
        /// <summary>
        /// IsSupported
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern bool IsSupported([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TRERepositoryDirector repository);
        
        /// <summary>
        /// StartSearch
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void StartSearch([System.Runtime.InteropServices.In()] int queryID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ITREQuery query);
        
        /// <summary>
        /// StopSearch
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void StopSearch([System.Runtime.InteropServices.In()] int queryID);
        
        /// <summary>
        /// Retrieve
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern object[] Retrieve([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ITRESearchResult result);
    }
    
    /// <summary>
    /// TRESubQueryType
    /// </summary>
    [GuidAttribute("E7763769-B6EA-458B-9B2F-B85D07CD0E59")]
    public enum TRESubQueryType {
        
        /// <summary>
        /// LOGICAL is 0 and so the default; COMPARISON is 1.
        /// </summary>
        TRESubQueryTypeLOGICAL = 0,
        
        TRESubQueryTypeCOMPARISON = 1,
    }
    
    /// <summary>
    /// TREUncachedDataBlock
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    [System.Runtime.InteropServices.GuidAttribute("C1ABEF16-DAFB-4707-9E86-906423ED3551")]
    public struct TREUncachedDataBlock {
        
        /// <summary>
        /// ulStartByte
        /// </summary>
        public uint ulStartByte;
        
        /// <summary>
        /// ulStopByte
        /// </summary>
        public uint ulStopByte;
    }
    
    /// <summary>
    /// TREUncachedTimeBlock
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    [System.Runtime.InteropServices.GuidAttribute("B8918CBE-E501-4B71-8DAF-AF13D6593940")]
    public struct TREUncachedTimeBlock {
        
        /// <summary>
        /// rtBreakStartTime
        /// </summary>
        public long rtBreakStartTime;
        
        /// <summary>
        /// rtBreakStopTime
        /// </summary>
        public long rtBreakStopTime;
    }
    
    /// <summary>
    /// TREWarehouseErrors
    /// </summary>
    [GuidAttribute("6202769A-051A-4CF1-8B56-001CC61540C4")]
    public enum TREWarehouseErrors {
        
        /// <summary>
        /// A single code, -526913536, matched through the exception HResult like the codes in the
        /// other error enums.
        /// </summary>
        TREWarehouseError_NoWarehouse = -526913536,
    }
    
    /// <summary>
    /// _DTREContentFileCachingEvents Interface
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("35390A67-AEDD-4EA3-AA0C-74C312E20660")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _DTREContentFileCachingEvents {
        
        /// <summary>
        /// CacheTimeAvailableUpdate
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void CacheTimeAvailableUpdate([System.Runtime.InteropServices.In()] int startTimeHigh, [System.Runtime.InteropServices.In()] int startTimeLow, [System.Runtime.InteropServices.In()] int endTimeHigh, [System.Runtime.InteropServices.In()] int endTimeLow);
        
        /// <summary>
        /// CacheOperationComplete
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void CacheOperationComplete([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object fileCompleted);
    }
    
    /// <summary>
    /// _DTREContentFileCachingEvents_CacheOperationCompleteEventHandler Delegate
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DTREContentFileCachingEvents_CacheOperationCompleteEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object fileCompleted);
    
    /// <summary>
    /// _DTREContentFileCachingEvents_CacheTimeAvailableUpdateEventHandler Delegate
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DTREContentFileCachingEvents_CacheTimeAvailableUpdateEventHandler([System.Runtime.InteropServices.In()] int startTimeHigh, [System.Runtime.InteropServices.In()] int startTimeLow, [System.Runtime.InteropServices.In()] int endTimeHigh, [System.Runtime.InteropServices.In()] int endTimeLow);
}
