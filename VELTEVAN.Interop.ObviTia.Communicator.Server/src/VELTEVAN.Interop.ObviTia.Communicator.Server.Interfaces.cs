/*
 * Declares the managed side of a COM server's contract: one dual interface whose members read and
 * change per-token state, two IDispatch callback interfaces the server calls into, delegates that
 * mirror some of those callbacks, and the server's error codes. No member here has a managed body.
 * The runtime builds the COM call wrappers from the attributes alone, so GUIDs, DispIds,
 * declaration order and MarshalAs types must match the server's type library exactly. Apart from
 * Register and Unregister, every server, callback and delegate member takes an int lToken as its
 * first argument. Failing server calls surface as exceptions whose HResult can be matched against
 * the enum at the end.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using VELTEVAN.Interop.CommonInterfaces;

namespace VELTEVAN.Interop.ObviTia.Communicator.Server
{
	/// <summary>
	/// TypeLibType 0x1040 combines the dispatchable and dual flags, and with no InterfaceType
	/// attribute the runtime treats this interface as dual. Early-bound calls therefore go through
	/// vtable slots assigned in declaration order, while late-bound calls use the DispIds. Moving,
	/// inserting or removing a member shifts every later slot and makes calls land on the wrong
	/// server method. Members sharing a DispId are the get and put halves of one COM property.
	/// IndexerName makes the indexer the EventDateTime property, so C# callers write server[token]
	/// while COM sees a property named EventDateTime.
	/// </summary>
	[System.Runtime.InteropServices.ComImport(),
		System.Runtime.InteropServices.TypeLibType((System.Int16)0x1040),
		System.Runtime.InteropServices.Guid("46567718-B3DB-40a9-8EBF-7F633335C0DD")]
	public interface _DCommunicatorServer
	{
	
		/// <summary>
		/// Indexer for EventDateTime
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("EventDateTime")]
		[System.Runtime.InteropServices.DispId(1)]
		DateTime this[[System.Runtime.InteropServices.InAttribute] int lToken] { [System.Runtime.InteropServices.DispId(1)]
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
   get; [System.Runtime.InteropServices.DispId(1)]
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
   [param: System.Runtime.InteropServices.InAttribute]
   set; }



		/// <summary>
		/// This is declared as explicit get_/set_ methods because C# can express only one
		/// parameterized property, the indexer. Both halves carry DispId 2, so late-bound clients
		/// see a single RangeStart property indexed by token. The DateTime result arrives as an OLE
		/// Automation DATE, so it comes back with DateTimeKind.Unspecified.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		DateTime get_RangeStart ([System.Runtime.InteropServices.InAttribute()]
  int lToken);

		/// <summary>
		/// This is the put half of RangeStart. The token comes first and the new value last, which
		/// is where a COM property put expects its value. The DateTime is converted to a DATE, a
		/// double, on the way out, so it cannot keep every tick, and its Kind is dropped.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		void set_RangeStart ([System.Runtime.InteropServices.InAttribute()]
  int lToken,[System.Runtime.InteropServices.InAttribute()]
  DateTime pdtRangeStart);



	
		/// <summary>
		/// This is the read half of RangeEnd under DispId 3. The return type is a non-nullable
		/// DateTime, so it cannot signal "unset"; get_IsRangeEndSet is the separate query for that.
		/// </summary>
		[System.Runtime.InteropServices.DispId(3)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		DateTime get_RangeEnd ([System.Runtime.InteropServices.InAttribute()]
  int lToken);

		/// <summary>
		/// Writes RangeEnd for the given token. The value travels as a DATE, like every DateTime in
		/// this file that has no MarshalAs.
		/// </summary>
		[System.Runtime.InteropServices.DispId(3)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		void set_RangeEnd ([System.Runtime.InteropServices.InAttribute()]
  int lToken,[System.Runtime.InteropServices.InAttribute()]
  DateTime pdtRangeEnd);



	
		/// <summary>
		/// The R4 return marshaling pins the value to a 4-byte IEEE float, matching the managed
		/// float. DispId 4 is shared only with set_PlaybackSpeed.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R4)]
		[System.Runtime.InteropServices.DispId(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		float get_PlaybackSpeed ([System.Runtime.InteropServices.InAttribute()]
  int lToken);

		/// <summary>
		/// The parameter's R4 marshaling must stay in step with the getter. Declaring a double here
		/// would change the native argument size of the vtable call.
		/// </summary>
		[System.Runtime.InteropServices.DispId(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		void set_PlaybackSpeed ([System.Runtime.InteropServices.InAttribute()]
  int lToken,[System.Runtime.InteropServices.InAttribute()]
  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R4)]
  float pfPlaybackSpeed);



	
		/// <summary>
		/// CommunicatorPlaystate crosses as an unsigned 32-bit value (U4). The runtime does not
		/// check that the number the server returns is a defined member, so callers can receive
		/// values outside the enum.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
		[System.Runtime.InteropServices.DispId(5)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		CommunicatorPlaystate get_PlaybackState ([System.Runtime.InteropServices.InAttribute()]
  int lToken);

		/// <summary>
		/// Writes the play state as U4, the same width the getter reads. The callback interfaces
		/// report play state as I4, so both sides see the same 32 bits with different signedness.
		/// </summary>
		[System.Runtime.InteropServices.DispId(5)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		void set_PlaybackState ([System.Runtime.InteropServices.InAttribute()]
  int lToken,[System.Runtime.InteropServices.InAttribute()]
  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
  CommunicatorPlaystate pePlaybackState);



	
		/// <summary>
		/// The BSTR result is copied into a managed string and freed by the marshaler. A null BSTR
		/// from the server becomes a null string, so callers should allow for null.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.InteropServices.DispId(6)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		string get_EventHyperlink ([System.Runtime.InteropServices.InAttribute()]
  int lToken);

		/// <summary>
		/// The managed string is copied into a new BSTR for the call, and the marshaler, not the
		/// caller, frees it afterwards.
		/// </summary>
		[System.Runtime.InteropServices.DispId(6)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		void set_EventHyperlink ([System.Runtime.InteropServices.InAttribute()]
  int lToken,[System.Runtime.InteropServices.InAttribute()]
  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
  string pbstrEventHyperlink);



	
		/// <summary>
		/// Only a getter is declared for EventLabel (DispId 7), so this interface offers no direct
		/// way to write it. LoadEvent and LoadWorkingSet are the members here that take a label
		/// argument.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.InteropServices.DispId(7)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		string get_EventLabel ([System.Runtime.InteropServices.InAttribute()]
  int lToken);



	
		/// <summary>
		/// This property is read-only like EventLabel. Among the server members, only LoadEvent and
		/// LoadWorkingSet pass a search path in, through bstrInitialSearchPath.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.InteropServices.DispId(8)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		string get_InitialSearchPath ([System.Runtime.InteropServices.InAttribute()]
  int lToken);



	
		/// <summary>
		/// The result is returned as a plain 32-bit int with no bool conversion, so the caller gets
		/// whatever value the server sets. Callers should test it against zero rather than compare
		/// it to one.
		/// </summary>
		[System.Runtime.InteropServices.DispId(9)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		int get_PlayerActive ([System.Runtime.InteropServices.InAttribute()]
  int lToken);



	
		/// <summary>
		/// This has the same int-as-flag shape as get_PlayerActive. The
		/// PlayerHasLoadedMatchingMedia callback (DispId 9) carries only a token.
		/// </summary>
		[System.Runtime.InteropServices.DispId(10)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		int get_PlayerLoadedMatchingMedia ([System.Runtime.InteropServices.InAttribute()]
  int lToken);



	
		/// <summary>
		/// The BSTR result is copied into a managed string, as with the other string getters. A
		/// media path also arrives as the last argument of both MediaCorrectlyLoaded callbacks.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.InteropServices.DispId(11)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		string get_PlayerMediaPath ([System.Runtime.InteropServices.InAttribute()]
  int lToken);



	
		/// <summary>
		/// This int flag pairs with get_RangeStart, whose DateTime result cannot itself express
		/// that no value is set.
		/// </summary>
		[System.Runtime.InteropServices.DispId(12)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		int get_IsRangeStartSet ([System.Runtime.InteropServices.InAttribute()]
  int lToken);



	
		/// <summary>
		/// Counterpart of get_IsRangeStartSet for RangeEnd, with the same zero-versus-nonzero
		/// reading.
		/// </summary>
		[System.Runtime.InteropServices.DispId(13)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		int get_IsRangeEndSet ([System.Runtime.InteropServices.InAttribute()]
  int lToken);



	
		/// <summary>
		/// Method LoadEvent
		/// </summary>
		[System.Runtime.InteropServices.DispId(14)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		void LoadEvent([System.Runtime.InteropServices.InAttribute()]
  int lToken,[System.Runtime.InteropServices.InAttribute()]
  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
  string bstrEventLabel,[System.Runtime.InteropServices.InAttribute()]
  DateTime dtEventDateTime,[System.Runtime.InteropServices.InAttribute()]
  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
  string bstrInitialSearchPath);


		/// <summary>
		/// Method Play
		/// </summary>
		[System.Runtime.InteropServices.DispId(15)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		void Play([System.Runtime.InteropServices.InAttribute()]
  int lToken);


		/// <summary>
		/// Method Pause
		/// </summary>
		[System.Runtime.InteropServices.DispId(16)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		void Pause([System.Runtime.InteropServices.InAttribute()]
  int lToken);


		/// <summary>
		/// Method Unregister
		/// </summary>
		[System.Runtime.InteropServices.DispId(17)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		void Unregister([System.Runtime.InteropServices.InAttribute()]
  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
  string bstrApplicationKey);


		/// <summary>
		/// Method ResetEvent
		/// </summary>
		[System.Runtime.InteropServices.DispId(18)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		void ResetEvent([System.Runtime.InteropServices.InAttribute()]
  int lToken);


		/// <summary>
		/// Method ResetRange
		/// </summary>
		[System.Runtime.InteropServices.DispId(19)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		void ResetRange([System.Runtime.InteropServices.InAttribute()]
  int lToken,[System.Runtime.InteropServices.InAttribute()]
  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
  RangeResetStates eRangeResetState);


		/// <summary>
		/// Method Register
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
		[System.Runtime.InteropServices.DispId(20)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		int Register([System.Runtime.InteropServices.InAttribute()]
  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
  string bstrApplicationKey,[System.Runtime.InteropServices.InAttribute()]
  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
  string bstrActivationKey,[System.Runtime.InteropServices.InAttribute()]
  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
  int ValidationCode,[System.Runtime.InteropServices.InAttribute()]
  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
  object lpUnknown,[System.Runtime.InteropServices.InAttribute()]
  int bPlayer);


		/// <summary>
		/// Method LoadWorkingSet
		/// </summary>
		[System.Runtime.InteropServices.DispId(21)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		void LoadWorkingSet([System.Runtime.InteropServices.InAttribute()]
  int lToken,[System.Runtime.InteropServices.InAttribute()]
  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
  string bstrEventLabel,[System.Runtime.InteropServices.InAttribute()]
  DateTime dtWorkingSetStart,[System.Runtime.InteropServices.InAttribute()]
  DateTime dtWorkingSetEnd,[System.Runtime.InteropServices.InAttribute()]
  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
  WorkingSetStates eWorkingSetState,[System.Runtime.InteropServices.InAttribute()]
  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
  string bstrInitialSearchPath);



	
		/// <summary>
		/// Int flag for the working-set start. DispIds 22 to 25 come after LoadWorkingSet (21), and
		/// because the interface is dual, their position after it is also part of the vtable
		/// layout.
		/// </summary>
		[System.Runtime.InteropServices.DispId(22)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		int get_IsWorkingSetStartValid ([System.Runtime.InteropServices.InAttribute()]
  int lToken);



	
		/// <summary>
		/// Int flag for the working-set end, read the same way as the start flag.
		/// </summary>
		[System.Runtime.InteropServices.DispId(23)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		int get_IsWorkingSetEndValid ([System.Runtime.InteropServices.InAttribute()]
  int lToken);



	
		/// <summary>
		/// The DateTime is read back as a DATE. No setter is declared, so among this interface's
		/// members the working-set bounds change only through LoadWorkingSet's dtWorkingSetStart
		/// and dtWorkingSetEnd arguments.
		/// </summary>
		[System.Runtime.InteropServices.DispId(24)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		DateTime get_WorkingSetStart ([System.Runtime.InteropServices.InAttribute()]
  int lToken);



	
		/// <summary>
		/// This is the last member of the dual interface and occupies its final vtable slot. New
		/// members can only be appended after it without disturbing existing slots.
		/// </summary>
		[System.Runtime.InteropServices.DispId(25)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		DateTime get_WorkingSetEnd ([System.Runtime.InteropServices.InAttribute()]
  int lToken);


	
	}
	

	/// <summary>
	/// InterfaceType 2 (InterfaceIsIDispatch) makes this a pure dispinterface. The server invokes
	/// these callbacks through IDispatch::Invoke by DispId, so DispIds and argument types must
	/// match, but declaration order does not. It has its own GUID and numbers its DispIds from 1,
	/// independently of _DCommunicatorServerEvents.
	/// </summary>
	[System.Runtime.InteropServices.ComImport(),
		System.Runtime.InteropServices.Guid("51AA7B12-AAF2-46f3-BBAA-452DB8958AC8"),
		System.Runtime.InteropServices.TypeLibType((System.Int16)0x1000),
		System.Runtime.InteropServices.InterfaceType((System.Int16)2)]
	public interface _DCommunicatorServerCPEvents
	{
		/// <summary>
		/// PreserveSig keeps the void signature as written instead of the runtime's
		/// HRESULT-to-exception rewrite. lToken is pinned to I4, and the time arrives as a DATE
		/// converted to an Unspecified DateTime.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[System.Runtime.InteropServices.DispId(1)]
		void EventTime([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]int lToken,[System.Runtime.InteropServices.InAttribute()]DateTime dtEventTime);

		/// <summary>
		/// Here the play state is a raw int rather than CommunicatorPlaystate, so a handler gets
		/// the number and must cast it itself. It is the same I4 that PlaybackStateChanged marshals
		/// straight into the enum.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[System.Runtime.InteropServices.DispId(2)]
		void PlaybackState([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]int lToken,[System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]int ePlaystate);

		/// <summary>
		/// Carries one date, dtDate, plus label and media path. DispId 4 below is the variant with
		/// a start and an end time.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[System.Runtime.InteropServices.DispId(3)]
		void MediaCorrectlyLoaded([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]int lToken,[System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string bstrEventLabel,[System.Runtime.InteropServices.InAttribute()]DateTime dtDate,[System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string bstrMediaPath);

		/// <summary>
		/// Same as MediaCorrectlyLoaded, but with dtStartTime and dtEndTime in place of one date.
		/// Dispatch is by DispId, so the two coexist, and a handler must accept all five arguments
		/// in exactly this order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[System.Runtime.InteropServices.DispId(4)]
		void MediaCorrectlyLoaded2([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]int lToken,[System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string bstrEventLabel,[System.Runtime.InteropServices.InAttribute()]DateTime dtStartTime,[System.Runtime.InteropServices.InAttribute()]DateTime dtEndTime,[System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string bstrMediaPath);
	}


	/// <summary>
	/// This second callback dispinterface has twelve members with DispIds 1 to 12. The delegates
	/// below take their names from it; for example, EventDateTimeChanged matches
	/// _DCommunicatorServerEvents_EventDateTimeChangedEventHandler.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("BA58A6F7-3BA3-47de-8616-A4C42EE55C96")]
	[System.Runtime.InteropServices.InterfaceType((System.Int16)2)]
	[System.Runtime.InteropServices.TypeLibType((System.Int16)0x1000)]
	public interface _DCommunicatorServerEvents
	{
		
		/// <summary>
		/// The date-time arrives as a DATE and becomes a DateTime with Unspecified kind, so a
		/// handler should not assume local or UTC.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[System.Runtime.InteropServices.DispId(1)]
		void EventDateTimeChanged([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]int lToken, [System.Runtime.InteropServices.In]DateTime dtEventDateTime);
		
		
		/// <summary>
		/// The enum travels as I4 here, while _DCommunicatorServer reads and writes it as U4. Both
		/// are 32 bits, so a value such as 3 looks the same either way; only values at or above
		/// 2^31 would differ in sign.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[System.Runtime.InteropServices.DispId(2)]
		void PlaybackStateChanged([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]int lToken, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]CommunicatorPlaystate ePlaystate);
		
		
		/// <summary>
		/// The speed is an R4 float, the same width get_PlaybackSpeed returns.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[System.Runtime.InteropServices.DispId(3)]
		void PlaybackSpeedChanged([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]int lToken, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.R4)]float fSpeed);
		
		
		/// <summary>
		/// Reports a new range start for a token, as a DATE converted to DateTime.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[System.Runtime.InteropServices.DispId(4)]
		void RangeStartChanged([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]int lToken, [System.Runtime.InteropServices.In]DateTime dtRangeStart);
		
		
		/// <summary>
		/// Range-end counterpart of RangeStartChanged, with the same DATE conversion.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[System.Runtime.InteropServices.DispId(5)]
		void RangeEndChanged([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]int lToken, [System.Runtime.InteropServices.In]DateTime dtRangeEnd);
		
		
		/// <summary>
		/// After the token, its arguments mirror LoadEvent's in the same order: label, date-time,
		/// initial search path.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[System.Runtime.InteropServices.DispId(6)]
		void EventLoaded([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]int lToken, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string bstrEventLabel, [System.Runtime.InteropServices.In]DateTime dtDateTime, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string bstrInitialSearchPath);
		
		
		/// <summary>
		/// Besides the token and application key, it passes two int flags. bPlayer has the same int
		/// shape as Register's bPlayer argument, while bMasterApplication matches no server member
		/// here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[System.Runtime.InteropServices.DispId(7)]
		void ApplicationUnregistered([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]int lToken, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string bstrApplicationKey, [System.Runtime.InteropServices.In]int bMasterApplication, [System.Runtime.InteropServices.In]int bPlayer);
		
		
		/// <summary>
		/// Same four arguments as EventLoaded, in the same order, under DispId 8.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[System.Runtime.InteropServices.DispId(8)]
		void EventReset([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]int lToken, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string bstrEventLabel, [System.Runtime.InteropServices.In]DateTime dtDateTime, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string bstrInitialSearchPath);
		
		
		/// <summary>
		/// Carries only the token, so a handler reads any further state through the server's
		/// getters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[System.Runtime.InteropServices.DispId(9)]
		void PlayerHasLoadedMatchingMedia([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]int lToken);
		
		
		/// <summary>
		/// RangeResetStates crosses as I4 here but as U4 in ResetRange; the 32 bits are the same.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType= System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[System.Runtime.InteropServices.DispId(10)]
		void RangeReset([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]int lToken, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]RangeResetStates eRangeReset);
		
		
		/// <summary>
		/// After the token, the argument order mirrors LoadWorkingSet: label, start, end, state,
		/// search path. WorkingSetStates is marshaled as I4 here, against U4 in LoadWorkingSet.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(11)]
		void WorkingSetLoaded ([In, MarshalAs(UnmanagedType.I4)]int lToken, [In, MarshalAs(UnmanagedType.BStr)]string bstrEventLabel, [In]DateTime dtWorkingSetStart, [In]DateTime dtWorkingSetEnd, [In, MarshalAs(UnmanagedType.I4)]WorkingSetStates eWorkingSetState, [In, MarshalAs(UnmanagedType.BStr)]string bstrInitialSearchPath);
		
		
		/// <summary>
		/// Like MediaCorrectlyLoaded2, it reports a label with a start and an end time, but its
		/// last string is an initial search path rather than a media path.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[System.Runtime.InteropServices.DispId(12)]
		void ContentLoadedInPlayer ([In, MarshalAs(UnmanagedType.I4)]int lToken, [In, MarshalAs(UnmanagedType.BStr)]string bstrEventLabel, [In]DateTime dtStart, [In]DateTime dtEnd, [In, MarshalAs(UnmanagedType.BStr)]string bstrInitialSearchPath);
	}
	
		/// <summary>
		/// ComVisible(false) keeps these delegate types out of what COM sees. Each one mirrors the
		/// parameters and marshaling of one _DCommunicatorServerEvents member, here DispId 1, so a
		/// handler of this type fits that callback's arguments.
		/// </summary>
		[ComVisible(false)]
	public delegate void _DCommunicatorServerEvents_EventDateTimeChangedEventHandler([In, MarshalAs(UnmanagedType.I4)]int lToken, [In]DateTime dtEventDateTime);

	
	
		/// <summary>
		/// Matches PlaybackSpeedChanged (DispId 3), including the R4 float.
		/// </summary>
		[ComVisible(false)]
	public delegate void _DCommunicatorServerEvents_PlaybackSpeedChangedEventHandler([In, MarshalAs(UnmanagedType.I4)]int lToken, [In, MarshalAs(UnmanagedType.R4)]float fSpeed);

	
	
		/// <summary>
		/// Matches PlaybackStateChanged (DispId 2), and the play state keeps its I4 marshaling into
		/// the enum.
		/// </summary>
		[ComVisible(false)]
	public delegate void _DCommunicatorServerEvents_PlaybackStateChangedEventHandler([In, MarshalAs(UnmanagedType.I4)]int lToken, [In, MarshalAs(UnmanagedType.I4)]CommunicatorPlaystate ePlaystate);

	
	
		/// <summary>
		/// Matches PlayerHasLoadedMatchingMedia (DispId 9) and takes only the token.
		/// </summary>
		[ComVisible(false)]
	public delegate void _DCommunicatorServerEvents_PlayerHasLoadedMatchingMediaEventHandler([In, MarshalAs(UnmanagedType.I4)]int lToken);

	
	
		/// <summary>
		/// Matches RangeEndChanged (DispId 5).
		/// </summary>
		[ComVisible(false)]
	public delegate void _DCommunicatorServerEvents_RangeEndChangedEventHandler([In, MarshalAs(UnmanagedType.I4)]int lToken, [In]DateTime dtRangeEnd);

	
	
		/// <summary>
		/// Matches RangeReset (DispId 10). The seven delegates in this file correspond to DispIds 1
		/// to 5, 9 and 10.
		/// </summary>
		[ComVisible(false)]
	public delegate void _DCommunicatorServerEvents_RangeResetEventHandler([In, MarshalAs(UnmanagedType.I4)]int lToken, [In, MarshalAs(UnmanagedType.I4)]RangeResetStates eRangeReset);

	
	
		/// <summary>
		/// Matches RangeStartChanged (DispId 4). The delegates are ordered by name, not DispId,
		/// which is harmless because delegates have no slot layout.
		/// </summary>
		[ComVisible(false)]
	public delegate void _DCommunicatorServerEvents_RangeStartChangedEventHandler([In, MarshalAs(UnmanagedType.I4)]int lToken, [In]DateTime dtRangeStart);


	/// <summary>
	/// These are codes the server reports as HRESULTs. Every value is negative, so its top bit is
	/// set as an unsigned 32-bit number and FAILED treats it as a failure; for example, -533487615
	/// is 0xE033A001. The _DCommunicatorServer members carry no PreserveSig, so a failing HRESULT
	/// arrives as an exception (COMException for codes the runtime does not map), and its HResult
	/// can be cast to this enum.
	/// </summary>
	public enum __MIDL___MIDL_itf_ObviTiaCommunicatorServer_0001_0064_0001:int
	{
		/// <summary>
		/// This is the lowest code, 0xE033A001. The next entry is -533487613 (0xE033A003), so
		/// -533487614 is not assigned to any member.
		/// </summary>
		ErrorNoCommunicatorServer = -533487615,
		ErrorNoCommunicatorServerToken = -533487613,
		/// <summary>
		/// It is negative like the errors, so FAILED is true for it despite its name. It equals
		/// -533487612 with bit 30 (0x40000000) cleared, 0xA033A004 against 0xE033A004, so its low
		/// 16 bits, 0xA004, fill the slot between 0xA003 and 0xA005.
		/// </summary>
		WarningEventDisconnect = -1607229436,
		/// <summary>
		/// From here on the codes are consecutive, each one more than the last. They run from
		/// 0xE033A005 up to ErrorContentTimesNotSet at -533487590, which is 0xE033A01A.
		/// </summary>
		ErrorPropertyReadOnly = -533487611,
		ErrorEventConnect = -533487610,
		ErrorNotRegistered = -533487609,
		ErrorNoEvent = -533487608,
		ErrorNoLabel = -533487607,
		ErrorApplicationAlreadyActive = -533487606,
		ErrorApplicationNotActive = -533487605,
		ErrorContentRecording = -533487604,
		ErrorInvalidSpeed = -533487603,
		ErrorInvalidPlayState = -533487602,
		ErrorInvalidDate = -533487601,
		ErrorWrongLicence = -533487600,
		ErrorNoLicence = -533487599,
		ErrorInvalidHyperlink = -533487598,
		ErrorRangeNotSet = -533487597,
		ErrorWorkingSetNotSet = -533487596,
		ErrorInvalidResetState = -533487595,
		ErrorInvalidWorkingSetState = -533487594,
		ErrorInvalidWorkingSetTimes = -533487593,
		ErrorLicenceExpired = -533487592,
		ErrorContentNotLoaded = -533487591,
		ErrorContentTimesNotSet = -533487590,
	}



}
