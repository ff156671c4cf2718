/*
 * Declares the managed view of the communicator server's COM coclass. ObviTiaCommunicatorServer
 * joins the server's default interface with a .NET event interface, so callers can create the
 * server through its CoClass attribute and subscribe with ordinary += handlers. ComEventInterface
 * binds the event interface to a source interface and to an event provider that connects the
 * handlers to the COM object. The delegates give each event's signature and show how every
 * argument is marshaled.
 */
namespace VELTEVAN.Interop.ObviTia.Communicator.Server {
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The ObviTiaCommunicatorServer coclass interface: the server's default interface and the
    /// events of its source interface.
    /// </summary>
    [ComImport()]
    [Guid("BA875261-3B30-4C3B-AFAB-A7C624FE32B5")]
    [CoClass(typeof(ObviTiaCommunicatorServerClass))]
    public interface ObviTiaCommunicatorServer : IFTRCommunicatorServer, _DCommunicatorServerEvents_Event {
    }
    
    /// <summary>
    /// The runtime routes add and remove on these events through the named provider type, which
    /// connects to the source interface on the COM object.
    /// </summary>
    [ComEventInterface(typeof(_DCommunicatorServerEvents), typeof(_DCommunicatorServerEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DCommunicatorServerEvents_Event {
        event _DCommunicatorServerEvents_EventDateTimeChangedEventHandler EventDateTimeChanged;
        event _DCommunicatorServerEvents_PlaybackStateChangedEventHandler PlaybackStateChanged;
        event _DCommunicatorServerEvents_PlaybackSpeedChangedEventHandler PlaybackSpeedChanged;
        event _DCommunicatorServerEvents_RangeStartChangedEventHandler RangeStartChanged;
        event _DCommunicatorServerEvents_RangeEndChangedEventHandler RangeEndChanged;
        event _DCommunicatorServerEvents_EventLoadedEventHandler EventLoaded;
        event _DCommunicatorServerEvents_ApplicationUnregisteredEventHandler ApplicationUnregistered;
        event _DCommunicatorServerEvents_EventResetEventHandler EventReset;
        event _DCommunicatorServerEvents_PlayerHasLoadedMatchingMediaEventHandler PlayerHasLoadedMatchingMedia;
        event _DCommunicatorServerEvents_RangeResetEventHandler RangeReset;
        event _DCommunicatorServerEvents_WorkingSetLoadedEventHandler WorkingSetLoaded;
        event _DCommunicatorServerEvents_ContentLoadedInPlayerEventHandler ContentLoadedInPlayer;
    }
    
    /// <summary>
    /// Each handler's first argument is an I4 token. Strings arrive as BSTRs, and DateTime
    /// arguments use the default COM marshaling as an OLE Automation DATE.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DCommunicatorServerEvents_EventLoadedEventHandler([In, MarshalAs(UnmanagedType.I4)] int lToken, [In, MarshalAs(UnmanagedType.BStr)] string bstrEventLabel, [In] DateTime dtDateTime, [In, MarshalAs(UnmanagedType.BStr)] string bstrInitialSearchPath);
    
    /// <summary>
    /// bMasterApplication and bPlayer arrive as plain ints, not as bools.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DCommunicatorServerEvents_ApplicationUnregisteredEventHandler([In, MarshalAs(UnmanagedType.I4)] int lToken, [In, MarshalAs(UnmanagedType.BStr)] string bstrApplicationKey, [In] int bMasterApplication, [In] int bPlayer);
    
    [ComVisible(false)]
    public delegate void _DCommunicatorServerEvents_EventResetEventHandler([In, MarshalAs(UnmanagedType.I4)] int lToken, [In, MarshalAs(UnmanagedType.BStr)] string bstrEventLabel, [In] DateTime dtDateTime, [In, MarshalAs(UnmanagedType.BStr)] string bstrInitialSearchPath);
    
    /// <summary>
    /// eWorkingSetState is marshaled as a 4-byte integer, so the enum travels as its underlying
    /// number.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DCommunicatorServerEvents_WorkingSetLoadedEventHandler([In, MarshalAs(UnmanagedType.I4)] int lToken, [In, MarshalAs(UnmanagedType.BStr)] string bstrEventLabel, [In] DateTime dtWorkingSetStart, [In] DateTime dtWorkingSetEnd, [In, MarshalAs(UnmanagedType.I4)] WorkingSetStates eWorkingSetState, [In, MarshalAs(UnmanagedType.BStr)] string bstrInitialSearchPath);
    
    /// <summary>
    /// Carries a start time and an end time alongside the event label and the initial search path.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DCommunicatorServerEvents_ContentLoadedInPlayerEventHandler([In, MarshalAs(UnmanagedType.I4)] int lToken, [In, MarshalAs(UnmanagedType.BStr)] string bstrEventLabel, [In] DateTime dtStart, [In] DateTime dtEnd, [In, MarshalAs(UnmanagedType.BStr)] string bstrInitialSearchPath);
}
