/*
 * Declares the managed coclass interfaces of the communicator client type library.
 * ObviTiaCommunicatorClient joins the control's default interface with an event interface, and
 * HyperlinkEditor exposes IEventHyperlinkEditor, each creatable through its CoClass attribute.
 * ComEventInterface ties the client's event interface to its source interface and to the provider
 * that connects to it.
 */
namespace VELTEVAN.Interop.ObviTiaCommunicatorClient {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The ObviTiaCommunicatorClient coclass interface: the control's default interface and the
    /// events of its source interface.
    /// </summary>
    [ComImport()]
    [Guid("71E7B126-DBA1-40E3-8791-1CBE21215E22")]
    [CoClass(typeof(ObviTiaCommunicatorClientClass))]
    public interface ObviTiaCommunicatorClient : _DCommunicatorClient, _DCommunicatorClientEvents_Event {
    }

    /// <summary>
    /// The HyperlinkEditor coclass interface of this type library (the COM editor, not the
    /// communicator client library's own HyperlinkEditor class).
    /// </summary>
    [ComImport()]
    [Guid("111E3C1F-E5A1-4237-9233-4334C67C2832")]
    [CoClass(typeof(HyperlinkEditorClass))]
    public interface HyperlinkEditor : IEventHyperlinkEditor {
    }

    /// <summary>
    /// Subscribing to any of these events goes through _DCommunicatorClientEvents_EventProvider,
    /// which connects to the control's _DCommunicatorClientEvents source interface. FHidden hides
    /// the interface in the type library, and ComVisible(false) keeps it from being exposed to COM.
    /// </summary>
    [ComEventInterface(typeof(_DCommunicatorClientEvents), typeof(_DCommunicatorClientEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DCommunicatorClientEvents_Event {
        /// <summary>
        /// Handlers use the client-side delegate types, which are separate from the server's events
        /// of the same names.
        /// </summary>
        event _DCommunicatorClientEvents_EventDateTimeChangedEventHandler EventDateTimeChanged;
        event _DCommunicatorClientEvents_PlaybackStateChangedEventHandler PlaybackStateChanged;
        event _DCommunicatorClientEvents_RangeStartChangedEventHandler RangeStartChanged;
        event _DCommunicatorClientEvents_RangeEndChangedEventHandler RangeEndChanged;
        event _DCommunicatorClientEvents_EventLoadedEventHandler EventLoaded;
        event _DCommunicatorClientEvents_ApplicationUnregisteredEventHandler ApplicationUnregistered;
        event _DCommunicatorClientEvents_PlaybackSpeedChangedEventHandler PlaybackSpeedChanged;
        event _DCommunicatorClientEvents_EventResetEventHandler EventReset;
        event _DCommunicatorClientEvents_PlayerHasLoadedMatchingMediaEventHandler PlayerHasLoadedMatchingMedia;
        event _DCommunicatorClientEvents_RangeResetEventHandler RangeReset;
        event _DCommunicatorClientEvents_WorkingSetLoadedEventHandler WorkingSetLoaded;
        event _DCommunicatorClientEvents_ContentLoadedInPlayerEventHandler ContentLoadedInPlayer;
    }
}
