/*
 * Declares a COM-imported dual interface through which managed code drives a native server that
 * tracks an event time, a range and media playback. Apart from Register and Unregister, every
 * member takes an int token as its first argument. A get_ and set_ pair under one DispId forms a
 * single COM property, and a lone get_ is read-only. No member has a managed body: the runtime
 * forwards each call to the native object, marshalling strings as BSTR and DateTime values as OLE
 * Automation dates.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VELTEVAN.Interop.ObviTia.Communicator.Server
{
	/// <summary>
	/// The Guid must match the native interface IID, or casting the COM object to this interface
	/// fails with an InvalidCastException.
	/// </summary>
	[Guid("BA875261-3B30-4C3B-AFAB-A7C624FE32B5")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IFTRCommunicatorServer : _DCommunicatorServer
	{
		/// <summary>
		/// This getter and the setter below share DispId 1, so late-bound callers see them as the
		/// get and put accessors of one property.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		DateTime get_EventDateTime([In] int lToken);
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void set_EventDateTime([In] int lToken, [In] DateTime pdtEventDateTime);
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		DateTime get_RangeStart([In] int lToken);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void set_RangeStart([In] int lToken, [In] DateTime pdtRangeStart);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		DateTime get_RangeEnd([In] int lToken);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void set_RangeEnd([In] int lToken, [In] DateTime pdtRangeEnd);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		float get_PlaybackSpeed([In] int lToken);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void set_PlaybackSpeed([In] int lToken, [In] float pfPlaybackSpeed);

		/// <summary>
		/// The enum crosses the COM boundary as its underlying integer, so its values must line up
		/// with the native definition.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		CommunicatorPlaystate get_PlaybackState([In] int lToken);

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void set_PlaybackState([In] int lToken, [In] CommunicatorPlaystate pePlaybackState);

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_EventHyperlink([In] int lToken);

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void set_EventHyperlink([In] int lToken, [MarshalAs(UnmanagedType.BStr)][In] string pbstrEventHyperlink);

		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_EventLabel([In] int lToken);

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_InitialSearchPath([In] int lToken);

		/// <summary>
		/// This and the other flag getters return a raw int with no bool marshalling, so callers
		/// receive the native value unchanged.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int get_PlayerActive([In] int lToken);

		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int get_PlayerLoadedMatchingMedia([In] int lToken);

		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_PlayerMediaPath([In] int lToken);

		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int get_IsRangeStartSet([In] int lToken);

		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int get_IsRangeEndSet([In] int lToken);

		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LoadEvent([In] int lToken, [MarshalAs(UnmanagedType.BStr)][In] string bstrEventLabel, [In] DateTime dtEventDateTime, [MarshalAs(UnmanagedType.BStr)][In] string bstrInitialSearchPath);

		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Play([In] int lToken);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Pause([In] int lToken);

		/// <summary>
		/// Unregister is keyed by the application key, not by a token as most other members are.
		/// </summary>
		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Unregister([MarshalAs(UnmanagedType.BStr)][In] string bstrApplicationKey);

		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ResetEvent([In] int lToken);

		/// <summary>
		/// The enum is sent as its integer value; RangeResetStates declares no explicit values, so
		/// Start is 0, End is 1 and Both is 2.
		/// </summary>
		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ResetRange([In] int lToken, [In] RangeResetStates eRangeResetState);

		/// <summary>
		/// lpUnknown goes to the native side as a raw IUnknown pointer, and bPlayer travels as a
		/// plain int rather than a marshalled bool.
		/// </summary>
		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Register([MarshalAs(UnmanagedType.BStr)][In] string bstrApplicationKey, [MarshalAs(UnmanagedType.BStr)][In] string bstrActivationKey, [In] int ValidationCode, [MarshalAs(UnmanagedType.IUnknown)][In] object lpUnknown, [In] int bPlayer);

		/// <summary>
		/// Both working-set bounds and the state travel in one call; get_WorkingSetStart,
		/// get_WorkingSetEnd and their validity getters expose the working set afterwards.
		/// </summary>
		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LoadWorkingSet([In] int lToken, [MarshalAs(UnmanagedType.BStr)][In] string bstrEventLabel, [In] DateTime dtWorkingSetStart, [In] DateTime dtWorkingSetEnd, [In] WorkingSetStates eWorkingSetState, [MarshalAs(UnmanagedType.BStr)][In] string bstrInitialSearchPath);

		[DispId(22)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int get_IsWorkingSetStartValid([In] int lToken);

		[DispId(23)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int get_IsWorkingSetEndValid([In] int lToken);

		[DispId(24)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		DateTime get_WorkingSetStart([In] int lToken);

		[DispId(25)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		DateTime get_WorkingSetEnd([In] int lToken);

		[DispId(26)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void PlayAtEnd([In] int lToken);

		[DispId(27)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		DateTime get_ContentLoadedStart([In] int lToken);

		[DispId(28)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		DateTime get_ContentLoadedEnd([In] int lToken);
	}
}
