/*
 * Declares managed views of a COM server so .NET code can create it, call its token-keyed
 * playback, event, range and working-set members, and subscribe to its notifications. Every method
 * body is extern and marked InternalCall, so no managed logic runs here; the runtime marshals each
 * call to the COM object behind the class or interface. Strings cross as BSTR, DateTime values as
 * OLE Automation DATE, and string arrays as SAFEARRAY. Most server members take an int token as
 * their first argument. Register is one of the members that take none, and events arrive through
 * the source interface named on the class.
 */
namespace VELTEVAN.Interop.ObviTia.Communicator.Server {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Values cross the COM boundary only as their 32-bit integer form, so the numbers 0, 1 and 2
    /// must stay as the server expects them. LoadWorkingSet takes one of them as eWorkingSetState,
    /// and the Guid gives the enum its type library identity.
    /// </summary>
    [Guid("DEDC4A83-2EAB-4ADD-A390-32ACE0A0051A")]
    public enum WorkingSetStates {
        
        CommunicatorWorkingSetStart = 0,
        
        CommunicatorWorkingSetEnd = 1,
        
        /// <summary>
        /// Renumbering or inserting members here changes what the server receives, since only the
        /// integer is sent.
        /// </summary>
        CommunicatorWorkingSetBoth = 2,
    }
    
    /// <summary>
    /// Calls go to the COM object through the runtime. Because this is a ComImport interface, the
    /// declaration order of its two methods fixes their slot order, so reordering or inserting
    /// members would send early-bound calls to the wrong method. The TypeLibType value 4160 marks
    /// it dual and dispatchable.
    /// </summary>
    [ComImport()]
    [Guid("C7A1C781-D000-48D1-AE7E-51FD6786CB29")]
    [TypeLibType(((short)(4160)))]
    public interface _DCommunicatorDiagnostic {
        
        /// <summary>
        /// The returned string[] is marshaled from a SAFEARRAY of BSTR. The TypeLibFunc value 64
        /// marks the method hidden in the type library, which affects browsing only, not calling.
        /// </summary>
        [DispId(1)]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string[] GetApplicationMap();
        
        /// <summary>
        /// The application name goes out as a BSTR and the result comes back as a BSTR converted to
        /// a managed string; any handling of an unknown name happens on the server side.
        /// </summary>
        [DispId(2)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string GetActivationKey([In()] [MarshalAs(UnmanagedType.BStr)] string bstrApplicationName);
    }
    
    /// <summary>
    /// Creating it with new asks COM to instantiate the coclass identified by this Guid, and the
    /// resulting object answers each listed interface through the runtime. ClassInterface value 0
    /// means no class interface is generated, so COM clients see only the declared interfaces. The
    /// ComSourceInterfaces string names the event source interface, ending in the double null that
    /// terminates that list, and the extern events below are bound to it.
    /// </summary>
    [ComImport()]
    [Guid("A3DD5EDD-2C0A-4366-8EBA-28E28D834DC3")]
    [TypeLibType(((short)(2)))]
    [ClassInterface(((short)(0)))]
    [ComSourceInterfaces("VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents\0\0")]
    public class ObviTiaCommunicatorServerClass : IFTRCommunicatorServer, ObviTiaCommunicatorServer, _DCommunicatorServerEvents_Event, VELTEVAN.Interop.CommonInterfaces.IFTRSystemInfo, VELTEVAN.Interop.CommonInterfaces.IFTRApplication, _DCommunicatorServer, _DCommunicatorDiagnostic {
        /// <summary>
        /// Adding a handler to any of these events makes the runtime connect to the server's
        /// connection point for the named source interface. Handlers run when the server raises the
        /// notification, not on any managed schedule.
        /// </summary>
        public virtual extern event _DCommunicatorServerEvents_EventDateTimeChangedEventHandler EventDateTimeChanged;
        
        public virtual extern event _DCommunicatorServerEvents_PlaybackStateChangedEventHandler PlaybackStateChanged;
        
        public virtual extern event _DCommunicatorServerEvents_PlaybackSpeedChangedEventHandler PlaybackSpeedChanged;
        
        public virtual extern event _DCommunicatorServerEvents_RangeStartChangedEventHandler RangeStartChanged;
        
        public virtual extern event _DCommunicatorServerEvents_RangeEndChangedEventHandler RangeEndChanged;
        
        public virtual extern event _DCommunicatorServerEvents_EventLoadedEventHandler EventLoaded;
        
        public virtual extern event _DCommunicatorServerEvents_ApplicationUnregisteredEventHandler ApplicationUnregistered;
        
        public virtual extern event _DCommunicatorServerEvents_EventResetEventHandler EventReset;
        
        public virtual extern event _DCommunicatorServerEvents_PlayerHasLoadedMatchingMediaEventHandler PlayerHasLoadedMatchingMedia;
        
        public virtual extern event _DCommunicatorServerEvents_RangeResetEventHandler RangeReset;
        
        public virtual extern event _DCommunicatorServerEvents_WorkingSetLoadedEventHandler WorkingSetLoaded;
        
        public virtual extern event _DCommunicatorServerEvents_ContentLoadedInPlayerEventHandler ContentLoadedInPlayer;
        
        /// <summary>
        /// Each get_ and set_ pair shares one DispId, marking the two methods as accessors of one
        /// token-keyed property. The DateTime is marshaled as an OLE Automation DATE, which is a
        /// double, in both directions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern DateTime get_EventDateTime([In()] int lToken);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void set_EventDateTime([In()] int lToken, [In()] DateTime pdtEventDateTime);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern DateTime get_RangeStart([In()] int lToken);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void set_RangeStart([In()] int lToken, [In()] DateTime pdtRangeStart);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern DateTime get_RangeEnd([In()] int lToken);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void set_RangeEnd([In()] int lToken, [In()] DateTime pdtRangeEnd);
        
        /// <summary>
        /// The speed is a 32-bit float on both sides. No range is enforced in managed code, so any
        /// value, including zero or a negative number, passes to the server as-is.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern float get_PlaybackSpeed([In()] int lToken);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void set_PlaybackSpeed([In()] int lToken, [In()] float pfPlaybackSpeed);
        
        /// <summary>
        /// CommunicatorPlaystate values are passed and returned as their integer form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern CommunicatorPlaystate get_PlaybackState([In()] int lToken);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void set_PlaybackState([In()] int lToken, [In()] CommunicatorPlaystate pePlaybackState);
        
        /// <summary>
        /// Of the string properties here, only EventHyperlink has a setter. EventLabel,
        /// InitialSearchPath and PlayerMediaPath are read-only from the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_EventHyperlink([In()] int lToken);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void set_EventHyperlink([In()] int lToken, [In()] [MarshalAs(UnmanagedType.BStr)] string pbstrEventHyperlink);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_EventLabel([In()] int lToken);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_InitialSearchPath([In()] int lToken);
        
        /// <summary>
        /// These getters return int rather than bool, so the marshaller does no truth conversion
        /// and callers decide how to read the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern int get_PlayerActive([In()] int lToken);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern int get_PlayerLoadedMatchingMedia([In()] int lToken);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_PlayerMediaPath([In()] int lToken);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern int get_IsWorkingSetStartValid([In()] int lToken);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern int get_IsWorkingSetEndValid([In()] int lToken);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern int get_IsRangeStartSet([In()] int lToken);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern int get_IsRangeEndSet([In()] int lToken);
        
        /// <summary>
        /// The label and search path go out as BSTRs and the date as a DATE, all as input-only
        /// arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void LoadEvent([In()] int lToken, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrEventLabel, [In()] DateTime dtEventDateTime, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrInitialSearchPath);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void Play([In()] int lToken);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern void Pause([In()] int lToken);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void Unregister([In()] [MarshalAs(UnmanagedType.BStr)] string bstrApplicationKey);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern void ResetEvent([In()] int lToken);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern void ResetRange([In()] int lToken, [In()] RangeResetStates eRangeResetState);
        
        /// <summary>
        /// Takes two string keys, an int ValidationCode, an object marshaled as a raw IUnknown
        /// pointer and an int bPlayer, and returns an int. No managed check runs on any argument,
        /// so a null lpUnknown reaches the server as a null pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern int Register([In()] [MarshalAs(UnmanagedType.BStr)] string bstrApplicationKey, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrActivationKey, [In()] int ValidationCode, [In()] [MarshalAs(UnmanagedType.IUnknown)] object lpUnknown, [In()] int bPlayer);
        
        /// <summary>
        /// Start, end and the WorkingSetStates value travel together in one call, with the dates as
        /// DATE and the enum as its integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern void LoadWorkingSet([In()] int lToken, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrEventLabel, [In()] DateTime dtWorkingSetStart, [In()] DateTime dtWorkingSetEnd, [In()] WorkingSetStates eWorkingSetState, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrInitialSearchPath);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern DateTime get_WorkingSetStart([In()] int lToken);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern DateTime get_WorkingSetEnd([In()] int lToken);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern void PlayAtEnd([In()] int lToken);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        public virtual extern DateTime get_ContentLoadedStart([In()] int lToken);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern DateTime get_ContentLoadedEnd([In()] int lToken);
        
        /// <summary>
        /// A ref object marshaled as Struct is a VARIANT passed in and out, so whatever the server
        /// writes replaces the caller's object after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSystemInfo([MarshalAs(UnmanagedType.Struct)] ref object pInfo);
        
        /// <summary>
        /// The handle comes back as a 32-bit int, so callers needing an IntPtr must widen it
        /// themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetHwnd();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCommandLine([In()] [MarshalAs(UnmanagedType.BStr)] string bstrCommandLine);
        
        /// <summary>
        /// This DateTime indexer exists only as an explicit implementation, so it is reachable only
        /// through a _DCommunicatorServer reference, with the token as its index.
        /// </summary>
        extern DateTime _DCommunicatorServer.this[[In()] int lToken] {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// These explicit implementations serve calls made through a _DCommunicatorServer
        /// reference, while calls on the class itself bind to the public members of the same names.
        /// Both kinds are InternalCall, so each ends at the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _DCommunicatorServer.LoadEvent([In()] int lToken, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrEventLabel, [In()] DateTime dtEventDateTime, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrInitialSearchPath);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _DCommunicatorServer.Play([In()] int lToken);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _DCommunicatorServer.Pause([In()] int lToken);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _DCommunicatorServer.Unregister([In()] [MarshalAs(UnmanagedType.BStr)] string bstrApplicationKey);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _DCommunicatorServer.ResetEvent([In()] int lToken);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _DCommunicatorServer.ResetRange([In()] int lToken, [In()] RangeResetStates eRangeResetState);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int _DCommunicatorServer.Register([In()] [MarshalAs(UnmanagedType.BStr)] string bstrApplicationKey, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrActivationKey, [In()] int ValidationCode, [In()] [MarshalAs(UnmanagedType.IUnknown)] object lpUnknown, [In()] int bPlayer);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _DCommunicatorServer.LoadWorkingSet([In()] int lToken, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrEventLabel, [In()] DateTime dtWorkingSetStart, [In()] DateTime dtWorkingSetEnd, [In()] WorkingSetStates eWorkingSetState, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrInitialSearchPath);
        
        /// <summary>
        /// These match _DCommunicatorDiagnostic by signature, so the public members implement that
        /// interface implicitly. The TypeLibFunc value 64 marks them hidden, as on the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern string[] GetApplicationMap();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetActivationKey([In()] [MarshalAs(UnmanagedType.BStr)] string bstrApplicationName);
    }
}
