/*
 * Declares the managed side of a content player's COM contract. It has callback interfaces through
 * which the player reports errors, audio levels, level history, session time ranges and video
 * changes. Delegates mirror several of those callbacks, and two enums cover integrity and play
 * state. The ComImport interfaces hold no code; the runtime routes each call by DispId for the
 * IDispatch ones and by slot order for the IUnknown one, so GUIDs, DispIds, parameter types and
 * member order must agree with the native definitions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VELTEVAN.Interop.ContentPlayer
{
    /// <summary>
    /// Error callback dispinterface; calls go through IDispatch::Invoke, so the GUID and DispId
    /// must match the player's type library.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("CFB45E40-E73C-425B-9EFC-C324DB994825")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IFTRPlayerErrorEvents
    {
        /// <summary>
        /// ErrorCode is marshaled as an HRESULT and Description as a BSTR, so a failure code
        /// arrives here as a negative int.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Error([In, MarshalAs(UnmanagedType.Error)] int ErrorCode, [In, MarshalAs(UnmanagedType.BStr)] string Description);
    }


    /// <summary>
    /// Same parameters and marshaling as Error; ComVisible(false) keeps the delegate out of what
    /// COM can see.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFTRPlayerErrorEvents_ErrorEventHandler([In, MarshalAs(UnmanagedType.Error)] int ErrorCode, [In, MarshalAs(UnmanagedType.BStr)] string Description);

    [ComImport]
    [Guid("335B2B30-93D0-4747-A7E7-B552E7ADF863")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IFTRPlayerLevelEvents
    {
        /// <summary>
        /// Four fixed channel-level slots are passed whatever AudioChannels holds.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AudioLevels(short AudioChannels, int Channel1AudioLevel, int Channel2AudioLevel, int Channel3AudioLevel, int Channel4AudioLevel);
    }

    [ComImport]
    [Guid("E8F91823-BF1F-44EC-A091-B14AD8278821")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IFTRPlayerLevelEventsEx
    {
        /// <summary>
        /// pLevels is a VARIANT passed by reference and typed only as object, so a handler must
        /// inspect the boxed value at run time.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AudioLevelsEx([In, MarshalAs(UnmanagedType.Struct)] ref object pLevels);
    }
    /// <summary>
    /// Matches AudioLevels argument for argument; AudioLevelsEx and AudioLevelHistoryChanged have
    /// no matching delegate declared here.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFTRPlayerLevelEvents_AudioLevelsEventHandler(short AudioChannels, int Channel1AudioLevel, int Channel2AudioLevel, int Channel3AudioLevel, int Channel4AudioLevel);
    [ComImport]
    [Guid("D44476E4-C498-4FD4-9978-0FD5B38A47C3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IFTRPlayerLevelHistoryEvents
    {
        /// <summary>
        /// The history details come as a VARIANT boxed into object, alongside an int index.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AudioLevelHistoryChanged([In] int index, [MarshalAs(UnmanagedType.Struct)] object AudioHistoryInformation);
    }

    /// <summary>
    /// This interface derives from IUnknown, so calls bind by vtable slot: reordering, inserting or
    /// removing a method shifts every later slot and breaks the binding.
    /// </summary>
    [ComImport]
    [Guid("0E426376-0536-4E76-BC14-FC8507C807FF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _IFTRPlayerSessionEvents
    {
        /// <summary>
        /// Times here are single 64-bit values; the Ex interface reports the same four events with
        /// each time split across two int arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RangeStartTimeChanged([In] long RangeStartTime, [In] bool SameAsDayStart);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RangeEndTimeChanged([In] long RangeEndTime, [In] bool SameAsDayEnd);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SessionDetailsChanged([In] int Version);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DayEndChanged([In] long newDayEndTime);
    }

    /// <summary>
    /// Dispatch-based counterpart of _IFTRPlayerSessionEvents, with DispIds 1 to 4 in the same
    /// event order.
    /// </summary>
    [ComImport]
    [Guid("AA0D96B5-65D0-4B73-8227-11427DEA75CD")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IFTRPlayerSessionEventsEx
    {
        /// <summary>
        /// Each time is passed as a High and a Low int in place of one long, so a handler must join
        /// them before comparing against the long values of the IUnknown interface.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnRangeStartTimeChanged([In] int RangeStartTimeHigh, [In] int RangeStartTimeLow, [In] bool SameAsDayStart);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnRangeEndTimeChanged([In] int RangeEndTimeHigh, [In] int RangeEndTimeLow, [In] bool SameAsDayEnd);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnSessionDetailsChanged([In] int Version);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void OnDayEndChanged([In] int newDayEndTimeHigh, [In] int newDayEndTimeLow);
    }
    /// <summary>
    /// The Ex delegates keep the split High/Low ints exactly as the interface methods deliver them.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFTRPlayerSessionEventsEx_OnDayEndChangedEventHandler([In] int newDayEndTimeHigh, [In] int newDayEndTimeLow);

    [ComVisible(false)]
    public delegate void _IFTRPlayerSessionEventsEx_OnRangeEndTimeChangedEventHandler([In] int RangeEndTimeHigh, [In] int RangeEndTimeLow, [In] bool SameAsDayEnd);

    [ComVisible(false)]
    public delegate void _IFTRPlayerSessionEventsEx_OnRangeStartTimeChangedEventHandler([In] int RangeStartTimeHigh, [In] int RangeStartTimeLow, [In] bool SameAsDayStart);

    [ComVisible(false)]
    public delegate void _IFTRPlayerSessionEventsEx_OnSessionDetailsChangedEventHandler([In] int Version);

    /// <summary>
    /// The non-Ex delegates take the single long times of the IUnknown interface.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFTRPlayerSessionEvents_DayEndChangedEventHandler([In] long newDayEndTime);

    [ComVisible(false)]
    public delegate void _IFTRPlayerSessionEvents_RangeEndTimeChangedEventHandler([In] long RangeEndTime, [In] bool SameAsDayEnd);

    [ComVisible(false)]
    public delegate void _IFTRPlayerSessionEvents_RangeStartTimeChangedEventHandler([In] long RangeStartTime, [In] bool SameAsDayStart);

    [ComVisible(false)]
    public delegate void _IFTRPlayerSessionEvents_SessionDetailsChangedEventHandler([In] int Version);

    [ComImport]
    [Guid("41D95DA7-902E-4E90-9021-D82FFD76825F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IFTRPlayerVideoEvents
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void VideoDimensionChanged([In] int Width, [In] int Height);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void VideoWindowChanged([In] int hNewWindowHandle);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void VideoContentAvailable([In] bool ContainsVideo);
    }

    [ComVisible(false)]
    public delegate void _IFTRPlayerVideoEvents_VideoContentAvailableEventHandler([In] bool ContainsVideo);

    [ComVisible(false)]
    public delegate void _IFTRPlayerVideoEvents_VideoDimensionChangedEventHandler([In] int Width, [In] int Height);

    [ComVisible(false)]
    public delegate void _IFTRPlayerVideoEvents_VideoWindowChangedEventHandler([In] int hNewWindowHandle);

    /// <summary>
    /// Values are set explicitly because the native side sends these integers; renumbering a member
    /// would misread them.
    /// </summary>
    [Guid("67C11C67-A182-4FE5-9FEC-8FD562289A74")]
    public enum ftrcontentPlayerIntegrity
    {
        ftrcpIntegrityNOTRUNNING = 0,
        ftrcpIntegrityRUNNING = 1,
        ftrcpIntegrityCOMPLETE = 2,
        ftrcpIntegrityCOMPLETEWITHERRORS = 3
    }

    /// <summary>
    /// Values 0 to 5 must match the player's numbering; an integer outside them still casts to this
    /// enum without error.
    /// </summary>
    [Guid("47C55457-EF30-45BC-8C16-CAFC46ED4A90")]
    public enum ftrcontentPlayerPlaystate
    {
        ftrcpPlayStateSTOPPED = 0,
        ftrcpPlayStatePLAYING = 1,
        ftrcpPlayStateFASTFOWARDING = 2,
        ftrcpPlayStateREWINDING = 3,
        ftrcpPlayStatePLAYATEND = 4,
        ftrcpPlayStatePAUSED = 5
    }
}
