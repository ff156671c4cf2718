/*
 * Declares a dual COM interface for a player, callable both through its vtable and through
 * IDispatch by the DispId on each member. Transport calls, play-time access and the per-channel
 * and master audio settings all go straight to the COM object with no managed logic.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VELTEVAN.Interop.ContentPlayer;

[ComImport]
[Guid("363C7885-D16E-4152-8AA9-94ECF4B909A1")]
[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
public interface DFTRPlayerControl
{
	[DispId(1)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void Play();

	[DispId(2)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void Stop();

	[DispId(3)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void Rewind();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(4)]
	void FastForward();

	[DispId(5)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void PlayAtEnd(bool Automatic);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(6)]
	long GetPlayTime();

	[DispId(7)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void SetPlayTime([In] long newVal, [In] bool SnapToNext);

	/// <summary>
	/// ChannelMute is a COM property that takes a channel argument. C# cannot declare such a named
	/// property, so its getter and setter appear as get_/set_ methods marked SpecialName that share
	/// DispId 11.
	/// </summary>
	[DispId(11)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	bool get_ChannelMute([In] short ChannelNumber);

	[SpecialName]
	[DispId(11)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void set_ChannelMute([In] short ChannelNumber, [In] bool pVal);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(16)]
	void IsContentRecording();

	[DispId(17)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void IsVELTEVANContent();

	/// <summary>
	/// ChannelVolume is the other indexed property. It is surfaced as the default indexer under
	/// DispId 10 and, like ChannelMute, is keyed by a short channel number.
	/// </summary>
	[DispId(10)]
	[IndexerName("ChannelVolume")]
	int this[[In] short ChannelNumber]
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In]
		set;
	}

	[DispId(12)]
	int MasterVolume
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In]
		set;
	}

	[DispId(13)]
	short AudioChannelCount
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		get;
	}

	[DispId(14)]
	bool MonoPlayback
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In]
		set;
	}

	[DispId(18)]
	double PlaybackSpeedEx
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In]
		set;
	}
}
