/*
 * Declares the COM dual interface for playback control. It covers transport commands, the play
 * position, per-channel and master volume, mute and playback speed. Calls made through the vtable
 * depend on declaration order rather than DispIds, so the member sequence must match the native
 * interface.
 */
namespace VELTEVAN.Interop.ContentPlayer
{
    using VELTEVAN.Interop.FoundationObjectInterfaces;
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComImport, Guid("53DC9E66-C283-43EF-9CA1-496EFCE3EC56"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
    public interface IFTRPlayerControl
    {
        [DispId(1)]
        void Play();
        [DispId(2)]
        void Stop();
        [DispId(3)]
        void Rewind();
        [DispId(4)]
        void FastForward();
        [DispId(5)]
        void PlayAtEnd(bool Automatic);
        [DispId(6)]
        long GetPlayTime();
        [DispId(7)]
        void SetPlayTime([In] long newVal, [In] bool SnapToNext);
        [DispId(8)]
        ftrcontentPlayerPlaystate PlayState { get; [param: In] set; }
        [DispId(9)]
        int ContentDuration { get; }
        /// <summary>
        /// C# exposes this DispId 10 indexed property as an indexer. IndexerName keeps the
        /// ChannelVolume name instead of the default Item.
        /// </summary>
        [DispId(10), IndexerName("ChannelVolume")]
        int this[[In] short ChannelNumber] { get; [param: In] set; }
        /// <summary>
        /// C# cannot declare a named indexed property, so the get and set halves of ChannelMute
        /// appear as two SpecialName methods that share DispId 11.
        /// </summary>
        [DispId(11), SpecialName]
        bool get_ChannelMute([In] short ChannelNumber);
        [DispId(11), SpecialName]
        void set_ChannelMute([In] short ChannelNumber, [In] bool pVal);
        [DispId(12)]
        int MasterVolume { get; [param: In] set; }
        [DispId(13)]
        short AudioChannelCount { get; }
        [DispId(14)]
        bool MonoPlayback { get; [param: In] set; }
        [DispId(15)]
        float PlaybackSpeed { get; [param: In] set; }
        [DispId(0x10)]
        void IsContentRecording();
        [DispId(0x11)]
        void IsVELTEVANContent();
        [DispId(0x12)]
        double PlaybackSpeedEx { get; [param: In] set; }
    }
}
