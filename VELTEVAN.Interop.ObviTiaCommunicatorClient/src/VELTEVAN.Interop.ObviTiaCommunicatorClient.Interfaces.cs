/*
 * Declares the managed view of two COM components so .NET code can drive them. Calls on
 * ObviTiaCommunicatorClientClass go out through the _DCommunicatorClient dispatch members:
 * playback, loading an event or working set, registering, and resetting a range. Notifications
 * come back as the _DCommunicatorClientEvents callbacks, which reach managed handlers through the
 * matching delegate types. HyperlinkEditorClass and IEventHyperlinkEditor form a second, smaller
 * pair with no event source. The runtime pairs each managed member with its COM counterpart by
 * DispId for dispatch calls and by declaration order for the dual vtable. Every GUID, DispId and
 * enum value here must therefore stay exactly as declared.
 */
namespace VELTEVAN.Interop.ObviTiaCommunicatorClient {
    using System.Runtime.InteropServices;
    using System;
    using VELTEVANCommonInterfacesLib = VELTEVAN.Interop.CommonInterfaces;

    /// <summary>
    /// Dual interface, so callers can reach it either through its vtable or through
    /// IDispatch::Invoke. Because of the vtable, the runtime maps these methods to slots in
    /// declaration order, and reordering or inserting a method would send calls to the wrong COM
    /// method. These methods lack PreserveSig, so a failing HRESULT from the object surfaces as a
    /// managed exception.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("111E3C1F-E5A1-4237-9233-4334C67C2832")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
    [ComImport()]
    public interface IEventHyperlinkEditor {
        
        /// <summary>
        /// DispId 15 begins this interface's numbering, and HyperlinkEditorClass repeats the same
        /// numbers, so the two must change together.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        void Clear();

        /// <summary>
        /// Takes only an activation key and validation code, unlike _DCommunicatorClient.Register,
        /// which also needs an application key.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        void Register([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ActivationKey, int ValidationCode);

        /// <summary>
        /// The enum crosses the boundary as its integer value, so RangeResetStates values must
        /// agree with the component's own definition.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        void ResetRange(RangeResetStates RangeReset);

        [System.Runtime.InteropServices.DispIdAttribute(18)]
        void ResetWorkingSet(WorkingSetStates workingSetResetState);

        /// <summary>
        /// The returned BSTR is turned into a managed string and released by the marshaler. The
        /// label is marked In only, so any change the callee makes to it is not copied back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string LiveEvent([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrEventLabel);
    }

    /// <summary>
    /// Its integer values, not its names, are what the COM side receives. For example,
    /// ResetRange(CommunicatorRangeResetBoth) sends 2, so renumbering a member changes what the
    /// component does.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("653BEF4F-E2F4-4F86-8E78-3F59EF70DD2E")]
    public enum RangeResetStates {
        
        /// <summary>
        /// Value 0 is also the default of an unassigned field of this enum type.
        /// </summary>
        CommunicatorRangeResetStart = 0,
        
        CommunicatorRangeResetEnd = 1,
        
        CommunicatorRangeResetBoth = 2,
    }

    /// <summary>
    /// Mirrors RangeResetStates with the same 0, 1, 2 pattern, but it is a separate type with its
    /// own GUID and is used by the working-set members.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("DEDC4A83-2EAB-4ADD-A390-32ACE0A0051A")]
    public enum WorkingSetStates {
        
        /// <summary>
        /// Value 0 is also the default of an unassigned field of this enum type.
        /// </summary>
        CommunicatorWorkingSetStart = 0,
        
        CommunicatorWorkingSetEnd = 1,
        
        CommunicatorWorkingSetBoth = 2,
    }

    /// <summary>
    /// Dispatch-only interface: calls go through IDispatch::Invoke by DispId, so the numbers matter
    /// and the order of the declarations does not. DateTime arguments travel as OLE Automation DATE
    /// values, which hold no time-zone information.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("7A2AB163-E601-4971-A40F-0077CA0ACF29")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    public interface _DCommunicatorClientCPEvents {
        
        /// <summary>
        /// DispId 1 also appears in _DCommunicatorClientEvents; the numbers are scoped to each
        /// interface and do not clash.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void EventTime([System.Runtime.InteropServices.InAttribute()] System.DateTime dtEventTime);

        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void PlaybackState([System.Runtime.InteropServices.InAttribute()] CommunicatorPlaystate ePlaystate);

        /// <summary>
        /// Reports a single event date together with the media path.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void MediaCorrectlyLoaded([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrEventLabel, [System.Runtime.InteropServices.InAttribute()] System.DateTime dtEventDate, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrMediaPath);

        /// <summary>
        /// Like MediaCorrectlyLoaded, but carries a start and end time in place of the single event
        /// date, and uses its own DispId 4.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void MediaCorrectlyLoaded2([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrEventLabel, [System.Runtime.InteropServices.InAttribute()] System.DateTime dtStart, [System.Runtime.InteropServices.InAttribute()] System.DateTime dtEnd, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrMediaPath);
    }

    /// <summary>
    /// This is the event interface named in ComSourceInterfaces on
    /// ObviTiaCommunicatorClientClass. Managed handlers attach to it through the generated
    /// delegates below.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("0E5CE12B-B07F-4FCC-8EF6-3E0CCC8EDBDD")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    public interface _DCommunicatorClientEvents {
        
        /// <summary>
        /// Each event below is matched to the handler of the same name on
        /// ObviTiaCommunicatorClientClass by its DispId. Changing a number here without changing
        /// the component breaks delivery of that event.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void EventDateTimeChanged(System.DateTime EventDateTime);

        /// <summary>
        /// Carries the playback state enum by value. Its integer meaning is fixed by the
        /// component's definition of CommunicatorPlaystate.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void PlaybackStateChanged(CommunicatorPlaystate Playstate);

        /// <summary>
        /// RangeStartChanged and RangeEndChanged report one boundary each, while RangeReset at
        /// DispId 10 reports which boundary was cleared.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void RangeStartChanged(System.DateTime RangeStart);

        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void RangeEndChanged(System.DateTime RangeEnd);

        /// <summary>
        /// Has the same parameter list as EventReset and as _DCommunicatorClient.LoadEvent, so the
        /// label, date and search path passed to LoadEvent can be compared with those reported
        /// here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void EventLoaded([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string EventLabel, System.DateTime EventDate, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string InitialSearchPath);

        /// <summary>
        /// MasterApplication and Player are plain ints, so a handler must interpret them itself
        /// rather than receive a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void ApplicationUnregistered([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ApplicationKey, int MasterApplication, int Player);

        /// <summary>
        /// The speed arrives as a 32-bit float, the VT_R4 automation type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void PlaybackSpeedChanged(float PlaybackSpeed);

        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void EventReset([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string EventLabel, System.DateTime EventDate, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string InitialSearchPath);

        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void PlayerHasLoadedMatchingMedia();

        /// <summary>
        /// The handler receives one of the three RangeResetStates values, the same values a caller
        /// passes to ResetRange.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void RangeReset(RangeResetStates RangeResetState);

        /// <summary>
        /// Carries the same five arguments, in the same order, as LoadWorkingSet on
        /// _DCommunicatorClient.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void WorkingSetLoaded([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string EventLabel, System.DateTime WorkingSetStart, System.DateTime WorkingSetEnd, WorkingSetStates WorkingSet, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string InitialSearchPath);

        /// <summary>
        /// Reports the time span actually loaded as Start and End. The span of a working set comes
        /// in WorkingSetLoaded instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void ContentLoadedInPlayer([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string EventLabel, System.DateTime Start, System.DateTime End, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string InitialSearchPath);
    }

    /// <summary>
    /// Outgoing dispatch interface that the class implements, numbered from 18 to 27. Every member
    /// is PreserveSig and returns void, so the runtime does not raise an exception for a failing
    /// HRESULT and the caller receives no status.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("71E7B126-DBA1-40E3-8791-1CBE21215E22")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    public interface _DCommunicatorClient {
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void Play();

        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void Pause();

        /// <summary>
        /// The label and search path are sent as BSTRs, and the date is sent as an OLE Automation
        /// DATE.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void LoadEvent([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string EventLabel, System.DateTime EventDate, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string InitialSearchPath);

        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void Unregister();

        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void ResetEvent();

        /// <summary>
        /// Takes an application key in addition to the activation key and validation code. The
        /// ApplicationUnregistered event reports the application key back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void Register([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ApplicationKey, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ActivationKey, int ValidationCode);

        /// <summary>
        /// Passes a RangeResetStates value; the component reports the result through the RangeReset
        /// event.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void ResetRange(RangeResetStates eRangeResetState);

        /// <summary>
        /// WorkingSet chooses among the WorkingSetStates values 0, 1 and 2, and the start and end
        /// times are sent as DATE values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void LoadWorkingSet([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string EventLabel, System.DateTime WorkingSetStart, System.DateTime WorkingSetEnd, WorkingSetStates WorkingSet, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string InitialSearchPath);

        /// <summary>
        /// FHidden hides this member from type-library browsers without blocking calls to it.
        /// Player is marshaled as an IDispatch pointer, so the object passed must expose IDispatch.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute((System.Runtime.InteropServices.TypeLibFuncFlags.FHidden))]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void RegisterPlayer([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ApplicationKey, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ActivationKey, int ValidationCode, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Player);

        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void PlayAtEnd();
    }

    /// <summary>
    /// ComVisible(false) keeps this delegate out of any exported type library. Like the delegates
    /// below it, its parameters must match the same-named method of _DCommunicatorClientEvents one
    /// for one, or the event cannot be delivered to the handler.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCommunicatorClientEvents_ApplicationUnregisteredEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ApplicationKey, int MasterApplication, int Player);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCommunicatorClientEvents_ContentLoadedInPlayerEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string EventLabel, System.DateTime Start, System.DateTime End, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string InitialSearchPath);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCommunicatorClientEvents_EventDateTimeChangedEventHandler(System.DateTime EventDateTime);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCommunicatorClientEvents_EventLoadedEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string EventLabel, System.DateTime EventDate, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string InitialSearchPath);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCommunicatorClientEvents_EventResetEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string EventLabel, System.DateTime EventDate, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string InitialSearchPath);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCommunicatorClientEvents_PlaybackSpeedChangedEventHandler(float PlaybackSpeed);

    /// <summary>
    /// Matches PlaybackStateChanged at DispId 2 on _DCommunicatorClientEvents.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCommunicatorClientEvents_PlaybackStateChangedEventHandler(CommunicatorPlaystate Playstate);

    /// <summary>
    /// Has no parameters, matching the parameterless PlayerHasLoadedMatchingMedia callback at
    /// DispId 9.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCommunicatorClientEvents_PlayerHasLoadedMatchingMediaEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCommunicatorClientEvents_RangeEndChangedEventHandler(System.DateTime RangeEnd);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCommunicatorClientEvents_RangeResetEventHandler(RangeResetStates RangeResetState);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCommunicatorClientEvents_RangeStartChangedEventHandler(System.DateTime RangeStart);

    /// <summary>
    /// Has five parameters in the same order as WorkingSetLoaded at DispId 11.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCommunicatorClientEvents_WorkingSetLoadedEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string EventLabel, System.DateTime WorkingSetStart, System.DateTime WorkingSetEnd, WorkingSetStates WorkingSet, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string InitialSearchPath);
    
    /// <summary>
    /// Calling new creates the COM object registered under this class's GUID, because ComImport
    /// marks it as a COM class. FCanCreate lets the class be created directly, and FControl marks
    /// it as a control. The ComSourceInterfaces string names the single event interface, and the
    /// double null ends the list. ClassInterfaceType.None means callers use only the listed
    /// interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FControl))]
    [System.Runtime.InteropServices.GuidAttribute("CBD23931-65B4-4826-B9B1-9515A870E404")]
    [ComImport()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents\0\0")]
    public class ObviTiaCommunicatorClientClass : _DCommunicatorClient, ObviTiaCommunicatorClient, _DCommunicatorClientEvents_Event, VELTEVANCommonInterfacesLib.IFTRSystemInfo {
        /// <summary>
        /// These extern events have no managed storage. Adding the first handler attaches a sink
        /// for _DCommunicatorClientEvents to the COM object, and the object's callbacks are then
        /// routed to the handlers by DispId.
        /// </summary>
        public virtual extern event _DCommunicatorClientEvents_EventDateTimeChangedEventHandler EventDateTimeChanged;
        public virtual extern event _DCommunicatorClientEvents_PlaybackStateChangedEventHandler PlaybackStateChanged;
        public virtual extern event _DCommunicatorClientEvents_RangeStartChangedEventHandler RangeStartChanged;
        public virtual extern event _DCommunicatorClientEvents_RangeEndChangedEventHandler RangeEndChanged;
        public virtual extern event _DCommunicatorClientEvents_EventLoadedEventHandler EventLoaded;
        public virtual extern event _DCommunicatorClientEvents_ApplicationUnregisteredEventHandler ApplicationUnregistered;
        public virtual extern event _DCommunicatorClientEvents_PlaybackSpeedChangedEventHandler PlaybackSpeedChanged;
        public virtual extern event _DCommunicatorClientEvents_EventResetEventHandler EventReset;
        public virtual extern event _DCommunicatorClientEvents_PlayerHasLoadedMatchingMediaEventHandler PlayerHasLoadedMatchingMedia;
        public virtual extern event _DCommunicatorClientEvents_RangeResetEventHandler RangeReset;
        public virtual extern event _DCommunicatorClientEvents_WorkingSetLoadedEventHandler WorkingSetLoaded;
        public virtual extern event _DCommunicatorClientEvents_ContentLoadedInPlayerEventHandler ContentLoadedInPlayer;
        /// <summary>
        /// Each extern method forwards to the COM object's member with the same DispId, here 18.
        /// PreserveSig keeps the HRESULT from being turned into an exception, matching the
        /// interface declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern void Play();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual extern void Pause();

        /// <summary>
        /// Events raised in response, such as EventLoaded, arrive on the handlers above rather than
        /// as a return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern void LoadEvent([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string EventLabel, System.DateTime EventDate, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string InitialSearchPath);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern void Unregister();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern void ResetEvent();

        /// <summary>
        /// The three arguments are passed through unchanged to DispId 23.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual extern void Register([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ApplicationKey, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ActivationKey, int ValidationCode);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern void ResetRange(RangeResetStates eRangeResetState);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual extern void LoadWorkingSet([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string EventLabel, System.DateTime WorkingSetStart, System.DateTime WorkingSetEnd, WorkingSetStates WorkingSet, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string InitialSearchPath);

        /// <summary>
        /// Keeps the same FHidden flag and IDispatch marshaling for Player as the interface
        /// declaration, so both views of DispId 26 agree.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute((System.Runtime.InteropServices.TypeLibFuncFlags.FHidden))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        public virtual extern void RegisterPlayer([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ApplicationKey, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ActivationKey, int ValidationCode, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Player);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        public virtual extern void PlayAtEnd();

        /// <summary>
        /// Has no PreserveSig, so a failing HRESULT here raises an exception. The ref object is
        /// marshaled as a VARIANT in both directions, so the callee can replace the caller's value
        /// with a value of a different type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetSystemInfo([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pInfo);
    }

    /// <summary>
    /// Creatable COM class with no event source and no control flag. Its methods mirror
    /// IEventHyperlinkEditor with DispIds 15 to 19, so a change to either declaration must be made
    /// in the other as well.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("454EFEF5-4FD9-4101-9D32-01B24E8E647D")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate))]
    [ComImport()]
    public class HyperlinkEditorClass : IEventHyperlinkEditor, HyperlinkEditor {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern void Clear();

        /// <summary>
        /// The two-argument Register matches IEventHyperlinkEditor.Register. It has no
        /// application-key parameter, unlike the communicator client's Register.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern void Register([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ActivationKey, int ValidationCode);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual extern void ResetRange(RangeResetStates RangeReset);

        /// <summary>
        /// Takes a WorkingSetStates value, sent as its integer 0, 1 or 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern void ResetWorkingSet(WorkingSetStates workingSetResetState);

        /// <summary>
        /// The returned BSTR becomes a managed string. A failing HRESULT raises an exception
        /// instead of returning a value, because this method lacks PreserveSig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string LiveEvent([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrEventLabel);
    }
}
