/*
 * A managed front for a COM player object. Constructing VELTEVANContentPlayerClass asks COM to
 * create the class whose CLSID is in the Guid attribute. Every member is an extern that the
 * runtime forwards to that object, so no logic or state lives on the managed side. Content is
 * handed over through ContentFile, LoadFiles, the Load overloads or
 * SetSessionCollectionForPlayback, and is then driven by Play, Stop, seek and range calls whose
 * positions are all 64-bit longs. Callbacks arrive as the events at the end, each tied to one of
 * the source interfaces that the ComSourceInterfaces string lists, separated by NUL characters and
 * ending with two.
 */
namespace VELTEVAN.Interop.ContentPlayer {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Class generated from the 'VELTEVANContentPlayer' co-class.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9C4DDEC2-DF0C-41C8-9608-3B1B5F4A491F")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("VELTEVAN.Interop.ContentPlayer._IFTRPlayerVideoEvents\0VELTEVAN.Interop.ContentPlayer._IFTRPlayerErrorEvents" +
        "\0VELTEVAN.Interop.ContentPlayer._IFTRPlayerLevelEvents\0VELTEVAN.Interop.ContentPlayer._IFT" +
        "RPlayerSessionEventsEx\0VELTEVAN.Interop.ContentPlayer._IFTRPlayerControlEventsEx\0VELTEVAN." +
        "Interop.ContentPlayer._IFTRPlayerSessionEvents\0VELTEVAN.Interop.ContentPlayer._IFTRPl" +
        "ayerControlEvents\0VELTEVAN.Interop.ContentPlayer._DPlayerProtectedSegmentsEvents\0\0")]
    public class VELTEVANContentPlayerClass : VELTEVAN.Interop.ContentPlayer.DFTRPlayerControl, VELTEVAN.Interop.ContentPlayer.VELTEVANContentPlayer, VELTEVAN.Interop.ContentPlayer._IFTRPlayerVideoEvents_Event, VELTEVAN.Interop.ContentPlayer.IFTRPlayerControl, VELTEVAN.Interop.ContentPlayer.IFTRPlayerSession, VELTEVAN.Interop.ContentPlayer.IFTRPlayerFiles, VELTEVAN.Interop.ContentPlayer.ITRFoundationFiles, VELTEVAN.Interop.ContentPlayer.IFTRPlayerVideo, VELTEVAN.Interop.ContentPlayer.IFTRPlayerSystemInfo, VELTEVAN.Interop.CommonInterfaces.IFTRErrorDescription, VELTEVAN.Interop.ContentPlayer.ITRMRURecordings, VELTEVAN.Interop.FoundationObjectInterfaces.ITREProtectedSegments, VELTEVAN.Interop.ContentPlayer.IFTRPlayerMultiVideo, VELTEVAN.Interop.ContentPlayer._IFTRPlayerErrorEvents_Event, VELTEVAN.Interop.ContentPlayer._IFTRPlayerLevelEvents_Event, VELTEVAN.Interop.ContentPlayer._IFTRPlayerSessionEventsEx_Event, VELTEVAN.Interop.ContentPlayer._IFTRPlayerControlEventsEx_Event, VELTEVAN.Interop.ContentPlayer._IFTRPlayerSessionEvents_Event, VELTEVAN.Interop.ContentPlayer._DPlayerProtectedSegmentsEvents_Event {
        
        // DispIds on this class must match the dispatch numbers of the COM type library;
        // renumbering one makes late-bound callers invoke a different member.
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Play();
        
        // Stop returns nothing, like Play. A failing HRESULT from the engine reaches the caller as
        // a COMException or a mapped .NET exception, never as a return code.
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Stop();
        
        // Rewind takes no rate or distance argument, so any amount is chosen on the COM side. Only
        // PlaybackSpeed and PlaybackSpeedEx carry an explicit rate.
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Rewind();
        
        // FastForward is paired with Rewind and is also parameterless. Both also appear as
        // explicit IFTRPlayerControl implementations further down, with the same signatures.
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void FastForward();
        
        // With no MarshalAs attribute, Automatic uses COM interop's default bool form, a
        // VARIANT_BOOL of -1 for true and 0 for false.
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PlayAtEnd(bool Automatic);
        
        // Returns a 64-bit position, while ContentDuration and DurationInMilliseconds are 32-bit,
        // so a position can hold values a millisecond duration cannot.
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern long GetPlayTime();
        
        // SnapToNext is passed through to the engine unchanged; this wrapper does no clamping or
        // range check on newVal.
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetPlayTime([System.Runtime.InteropServices.InAttribute()] long newVal, [System.Runtime.InteropServices.InAttribute()] bool SnapToNext);
        
        // Getter and setter share DispId 11 because they are the two halves of one indexed COM
        // property; the SpecialName attribute keeps them recognised as accessors rather than plain
        // methods.
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool get_ChannelMute([System.Runtime.InteropServices.InAttribute()] short ChannelNumber);
        
        // The channel number is a 16-bit value, matching AudioChannelCount, so valid indexes
        // follow whatever count that property reports.
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_ChannelMute([System.Runtime.InteropServices.InAttribute()] short ChannelNumber, [System.Runtime.InteropServices.InAttribute()] bool pVal);
        
        // Declared void with no out parameter, so any answer can reach the caller only as a COM
        // HRESULT, which the runtime turns into an exception on failure.
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void IsContentRecording();
        
        // Shares the void, no-out shape of IsContentRecording. Calling it on the class or through
        // IFTRPlayerControl reaches two separate extern slots.
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void IsVELTEVANContent();
        
        // C# allows only one indexer per parameter list, so ChannelVolume, keyed by short, takes
        // the indexer form while ChannelMute, also keyed by short, appears as get_/set_ methods.
        // IndexerName makes the compiled accessors get_ChannelVolume and set_ChannelVolume, so
        // player[(short)1] = 50 calls set_ChannelVolume(1, 50).
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.IndexerNameAttribute("ChannelVolume")]
        public virtual extern int this[[System.Runtime.InteropServices.InAttribute()] short ChannelNumber] {
            // No bounds check on ChannelNumber happens in managed code. Whatever the engine does
            // with a number past AudioChannelCount reaches the caller only as the returned int or
            // an exception.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The implicit value parameter carries the new volume as an int. The [param: In]
            // attribute applies to that parameter, not to ChannelNumber.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // MasterVolume has the same int type as each ChannelVolume entry, but this class keeps no
        // relation between the two; each is a separate call into the engine.
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern int MasterVolume {
            // Each read is a fresh call into the COM object and nothing is cached, so two reads
            // can differ if the engine changed the volume in between.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Writes go straight to the engine. An out-of-range value is passed unchanged, and any
            // rejection comes back as an exception.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Read-only and 16-bit, the same type as the ChannelNumber key of ChannelVolume and
        // ChannelMute, so a loop such as for (short c = 0; c < count; c++) needs no cast. Whether
        // channels start at 0 or 1 is up to the engine.
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern short AudioChannelCount {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        // MonoPlayback is a read/write flag marshalled as VARIANT_BOOL, like PlayAtEnd's argument.
        // The setter sends it without checking how many channels the content has.
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern bool MonoPlayback {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // This double rate is public here, while the float PlaybackSpeed is reachable only through
        // an IFTRPlayerControl cast.
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern double PlaybackSpeedEx {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // As with the other setters, the double is not validated here, so NaN, zero or
            // negative values reach the engine as given.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Explicit implementations of IFTRPlayerControl route calls made through the interface
        // type; they are separate extern slots from the public virtual methods above, so both sets
        // must keep the same signatures.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void VELTEVAN.Interop.ContentPlayer.IFTRPlayerControl.Play();
        
        // ((IFTRPlayerControl)player).Stop() lands here, while player.Stop() uses the public
        // virtual Stop with DispId 2.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void VELTEVAN.Interop.ContentPlayer.IFTRPlayerControl.Stop();
        
        // Explicit slot for Rewind. It carries no DispId of its own, so the interface's definition
        // decides how COM identifies it.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void VELTEVAN.Interop.ContentPlayer.IFTRPlayerControl.Rewind();
        
        // Explicit slot for FastForward, matching the public method's empty signature.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void VELTEVAN.Interop.ContentPlayer.IFTRPlayerControl.FastForward();
        
        // Interface form of PlayAtEnd. Unlike SetPlayTime's parameters, Automatic carries no In
        // attribute, which changes nothing for a by-value bool.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void VELTEVAN.Interop.ContentPlayer.IFTRPlayerControl.PlayAtEnd(bool Automatic);
        
        // Interface form of GetPlayTime, also 64-bit. Its result can be fed straight into
        // SetPlayTime, SetRangeStart or SetRangeEnd, which take the same long type.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern long VELTEVAN.Interop.ContentPlayer.IFTRPlayerControl.GetPlayTime();
        
        // Interface form of SetPlayTime. newVal and SnapToNext are forwarded exactly as the public
        // method sends them.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void VELTEVAN.Interop.ContentPlayer.IFTRPlayerControl.SetPlayTime([System.Runtime.InteropServices.InAttribute()] long newVal, [System.Runtime.InteropServices.InAttribute()] bool SnapToNext);
        
        // Settable play state lets callers drive playback through one property as well as through
        // Play and Stop.
        extern VELTEVAN.Interop.ContentPlayer.ftrcontentPlayerPlaystate VELTEVAN.Interop.ContentPlayer.IFTRPlayerControl.PlayState {
            // PlayState is not declared publicly on this class, so reading it needs a cast to
            // IFTRPlayerControl. The ftrcontentPlayerPlaystate value crosses as its underlying
            // integer.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // No managed check limits which value may be written, so an undefined number cast to
            // ftrcontentPlayerPlaystate is passed to the engine too.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // ContentDuration is read-only and exists only as an explicit implementation, so code
        // holding the class type must cast to IFTRPlayerControl to read it. DurationInMilliseconds
        // is a public method with the same int type.
        extern int VELTEVAN.Interop.ContentPlayer.IFTRPlayerControl.ContentDuration {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        // Indexer keyed by channel number, returning an int per channel; a C# indexer is the only
        // way the interface can express a parameterised COM property.
        extern int VELTEVAN.Interop.ContentPlayer.IFTRPlayerControl.this[[System.Runtime.InteropServices.InAttribute()] short ChannelNumber] {
            // Same channel-keyed volume as the public ChannelVolume indexer, but reached only
            // through the interface type.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Interface form of MasterVolume. A write here and one through the public property both
        // land in the same COM object, since neither keeps managed state.
        extern int VELTEVAN.Interop.ContentPlayer.IFTRPlayerControl.MasterVolume {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Interface form of AudioChannelCount, read-only like the public property.
        extern short VELTEVAN.Interop.ContentPlayer.IFTRPlayerControl.AudioChannelCount {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        // Interface form of MonoPlayback, with the same VARIANT_BOOL marshalling in both
        // directions.
        extern bool VELTEVAN.Interop.ContentPlayer.IFTRPlayerControl.MonoPlayback {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // PlaybackSpeed is a float and PlaybackSpeedEx a double over the same idea; both are kept
        // because each is a separate member of the COM interface.
        extern float VELTEVAN.Interop.ContentPlayer.IFTRPlayerControl.PlaybackSpeed {
            // The float getter is reachable only via IFTRPlayerControl. A float keeps about seven
            // significant digits against about fifteen for the double PlaybackSpeedEx, so a value
            // such as 1.0/3 is held less precisely here.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Forwarded without range checks, like the other setters.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Interface form of IsContentRecording, with the same void, no-out signature.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void VELTEVAN.Interop.ContentPlayer.IFTRPlayerControl.IsContentRecording();
        
        // Interface form of IsVELTEVANContent.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void VELTEVAN.Interop.ContentPlayer.IFTRPlayerControl.IsVELTEVANContent();
        
        // Interface form of PlaybackSpeedEx. It and the public property are separate extern slots,
        // and both must keep the double type to match.
        extern double VELTEVAN.Interop.ContentPlayer.IFTRPlayerControl.PlaybackSpeedEx {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // Range members carry no DispId, so they are reached through the vtable of their own
        // interface, not by dispatch number.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern long GetRangeStart();
        
        // SetRangeStart takes the same 64-bit type that GetRangeStart returns, so a start read
        // earlier can be written back. SnapToNext is forwarded unchanged, as in SetPlayTime.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetRangeStart([System.Runtime.InteropServices.InAttribute()] long newVal, [System.Runtime.InteropServices.InAttribute()] bool SnapToNext);
        
        // Paired with GetRangeStart; both use the 64-bit type of the play position.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern long GetRangeEnd();
        
        // This class checks neither that the end comes after the start nor that it lies between
        // DayStart and DayEnd. Any such rule is enforced, if at all, on the COM side.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetRangeEnd([System.Runtime.InteropServices.InAttribute()] long newVal, [System.Runtime.InteropServices.InAttribute()] bool SnapToNext);
        
        // Milliseconds come back as a 32-bit int. Its largest value, 2,147,483,647 ms, is about
        // 24.8 days.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int DurationInMilliseconds();
        
        // Byte length is a 64-bit long, so sizes beyond the roughly 2 GiB an int could hold can be
        // represented.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern long DurationInBytes();
        
        // Range length in milliseconds, with the same 32-bit ceiling of about 24.8 days as
        // DurationInMilliseconds.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int RangeDurationInMilliseconds();
        
        // Range length in bytes, 64-bit like DurationInBytes.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern long RangeDurationInBytes();
        
        // Returns a managed string array marshalled from a COM SAFEARRAY; an empty range can come
        // back as an empty or null array depending on the engine.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string[] FilesInRange();
        
        // The returned struct holds raw pointers (pSessionInfo) into unmanaged memory that the
        // marshaller does not copy; reading them needs Marshal calls.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetSessionDetails(out VELTEVAN.Interop.ContentPlayer.VELTEVANSessionInformationArray SessionInformation, out int Version);
        
        // MarshalAs Interface makes the result a COM interface pointer wrapped in a runtime
        // callable wrapper, so its lifetime follows COM reference counting.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
        public virtual extern VELTEVAN.Interop.ContentPlayer.SessionCollection GetSessionCollection();
        
        // Accepts the interface type that GetSessionCollection returns, so a collection read
        // earlier can be handed back. The marshaller passes the underlying COM pointer, and a null
        // reference becomes a null interface pointer.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetSessionCollectionForPlayback([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] VELTEVAN.Interop.ContentPlayer.SessionCollection SessionCollection);
        
        // Returns another COM object inside a runtime callable wrapper. Calling
        // Marshal.ReleaseComObject on it invalidates every managed reference to that same wrapper.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
        public virtual extern VELTEVAN.Interop.ContentPlayer.IFTRFileListManager GetFileListManager();
        
        // Both flags are out parameters filled by the engine, one for each end of the range set by
        // SetRangeStart and SetRangeEnd; no value can be passed in.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void QueryRangeLinking(out bool RangeStartLinked, out bool RangeEndLinked);
        
        // The marshaller copies the returned BSTR into a managed string and frees the native one,
        // so the string stays valid after the call.
        public virtual extern string LocationName {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        // A DateTime crossing COM interop travels as an OLE Automation DATE. That is a double
        // whose integer part counts days and whose fraction carries the time of day.
        public virtual extern System.DateTime Day {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        // Read-only path string. It is not checked here, and a null BSTR from the engine arrives
        // as null.
        public virtual extern string Path {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        // DayStart is a 64-bit value, the same width as GetPlayTime and the range getters. It is
        // read-only, like DayEnd.
        public virtual extern long DayStart {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        // Each read is a new call to the engine and no managed copy is kept, so a value saved
        // earlier can go stale.
        public virtual extern long DayEnd {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        // ContentFile takes only a name, unlike the session's two-argument ContentFile. The string
        // becomes a temporary BSTR that the marshaller frees when the call returns.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ContentFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string FileName);
        
        // Parameterless overload. The Load taking an int sits beside LocateRecording further down,
        // and C# picks between them by argument count.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Load();
        
        // Unload is the parameterless counterpart of Load(). UnloadContent below is a separate
        // member with the same empty signature.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Unload();
        
        // Files go in as an object array so they marshal as a SAFEARRAY of VARIANTs; the
        // working-set bounds use the same 64-bit time units as the range setters.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void LoadFiles([System.Runtime.InteropServices.In()] object[] psaFilesToLoad, [System.Runtime.InteropServices.In()] long llWorkingSetStart, [System.Runtime.InteropServices.In()] long llWorkingSetEnd);
        
        // UnloadContent sits beside LoadFiles and is reached through its own extern slot, separate
        // from Unload.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnloadContent();
        
        // The device context handle is a 32-bit int, so this overload only carries handles that
        // fit in 32 bits.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RefreshVideoWindow(int DeviceContextHandle);
        
        // Width and Height are out ints written by the engine, and ActualSize goes in as a
        // VARIANT_BOOL flag.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetVideoDimensions([System.Runtime.InteropServices.In()] bool ActualSize, out int Width, out int Height);
        
        // Parameter order is Top, Left, Bottom, Right, unlike the Left, Top, Right, Bottom field
        // order of a Win32 RECT, so passing RECT fields positionally swaps the axes. For example,
        // a RECT with left 0, top 10, right 640, bottom 490 must be sent as (10, 0, 490, 640).
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetVideoDestination([System.Runtime.InteropServices.In()] int Top, [System.Runtime.InteropServices.In()] int Left, [System.Runtime.InteropServices.In()] int Bottom, [System.Runtime.InteropServices.In()] int Right);
        
        // VideoWindow is set-only, so the handle can be given to the engine but not read back
        // here. A 64-bit HWND must first be narrowed, for example with IntPtr.ToInt32, which
        // throws OverflowException when the value does not fit.
        public virtual extern int VideoWindow {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        // AudioStream and the string members after it, down to VideoFormat, take no arguments.
        // Each call asks the engine again, so keep the string if it is needed more than once.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AudioStream();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
        public virtual extern string VideoStream();
        
        // Returned as a fresh managed string copied from the engine's BSTR.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
        public virtual extern string VELTEVANFilterAccess();
        
        // Same parameterless BSTR pattern as the neighbouring string queries.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SpareFilters();
        
        // The version comes back as text, so any ordering or comparison needs parsing by the
        // caller.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
        public virtual extern string VRMVersion();
        
        // AudioFormat returns a format description as plain text, not as a structured format
        // block.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AudioFormat();
        
        // VideoFormat is the video counterpart of AudioFormat, also returned as text.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
        public virtual extern string VideoFormat();
        
        // MarshalAs Error marks the int as an HRESULT, so the code passed in is the same value a
        // failed call raises.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDescription([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.Error)] int ErrorCode);
        
        // Finds a recording by label and time and yields an index that the Load overload taking an
        // int then accepts.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void LocateRecording([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string Label, [System.Runtime.InteropServices.In()] System.DateTime dtTime, out int index);
        
        // Nothing on the managed side checks that index came from LocateRecording, so a stale or
        // negative number reaches the engine unchanged.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Load([System.Runtime.InteropServices.In()] int index);
        
        // IsProtected is a read-only VARIANT_BOOL flag, and each read asks the engine afresh.
        public virtual extern bool IsProtected {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        // Returns a SAFEARRAY of unsigned 64-bit values as a managed ulong array. The flat array
        // carries no structure here, so how entries group into segments is defined by the engine.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ulong[] ProtectedSegmentDetails();
        
        // start and end are VARIANTs, so any type the engine can convert may be passed; the
        // property collection is attached to the protected span.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ProtectSegment([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] object start, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] object end, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] VELTEVAN.Interop.FoundationObjectInterfaces.ITREReadOnlyPropertyCollection propertyCollection);
        
        // UnprotectSegment takes start and end as VARIANTs, like ProtectSegment, but no property
        // collection. A boxed long, for example, travels as a VT_I8 VARIANT.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnprotectSegment([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] object start, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] object end);
        
        // Multi-video overloads pick the stream by a 16-bit number and take window handle and DC
        // as 32-bit ints.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RefreshVideoWindow([System.Runtime.InteropServices.In()] short VideoStream, [System.Runtime.InteropServices.In()] int videoWindowHandle, [System.Runtime.InteropServices.In()] int windowDC);
        
        // RefreshVideoRect takes the same stream and window arguments as the multi-video
        // RefreshVideoWindow, but Width and Height replace the device context.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RefreshVideoRect([System.Runtime.InteropServices.In()] short VideoStream, [System.Runtime.InteropServices.In()] int videoWindowHandle, [System.Runtime.InteropServices.In()] int Width, [System.Runtime.InteropServices.In()] int Height);
        
        // The events from here on are raised by the COM object. Adding a handler goes through the
        // matching _Event interface this class implements, and each delegate type's prefix names
        // the source interface that supplies the event.
        public virtual extern event VELTEVAN.Interop.ContentPlayer._IFTRPlayerVideoEvents_VideoDimensionChangedEventHandler VideoDimensionChanged;
        public virtual extern event VELTEVAN.Interop.ContentPlayer._IFTRPlayerVideoEvents_VideoWindowChangedEventHandler VideoWindowChanged;
        public virtual extern event VELTEVAN.Interop.ContentPlayer._IFTRPlayerVideoEvents_VideoContentAvailableEventHandler VideoContentAvailable;
        // Error is separate from the exceptions that failing calls throw. A handler here does not
        // stop a failed method call from raising its own exception.
        public virtual extern event VELTEVAN.Interop.ContentPlayer._IFTRPlayerErrorEvents_ErrorEventHandler Error;
        // AudioLevels is the only event declared here from _IFTRPlayerLevelEvents.
        public virtual extern event VELTEVAN.Interop.ContentPlayer._IFTRPlayerLevelEvents_AudioLevelsEventHandler AudioLevels;
        // The On-prefixed range, session and day events come from _IFTRPlayerSessionEventsEx, and
        // the unprefixed ones further down come from _IFTRPlayerSessionEvents. They are separate
        // connections, so a handler on one set does not receive the other's calls.
        public virtual extern event VELTEVAN.Interop.ContentPlayer._IFTRPlayerSessionEventsEx_OnRangeStartTimeChangedEventHandler OnRangeStartTimeChanged;
        public virtual extern event VELTEVAN.Interop.ContentPlayer._IFTRPlayerSessionEventsEx_OnRangeEndTimeChangedEventHandler OnRangeEndTimeChanged;
        public virtual extern event VELTEVAN.Interop.ContentPlayer._IFTRPlayerSessionEventsEx_OnSessionDetailsChangedEventHandler OnSessionDetailsChanged;
        public virtual extern event VELTEVAN.Interop.ContentPlayer._IFTRPlayerSessionEventsEx_OnDayEndChangedEventHandler OnDayEndChanged;
        // The events from PlayTimeChanged through PlaySpeedExChanged all belong to
        // _IFTRPlayerControlEventsEx.
        public virtual extern event VELTEVAN.Interop.ContentPlayer._IFTRPlayerControlEventsEx_PlayTimeChangedEventHandler PlayTimeChanged;
        public virtual extern event VELTEVAN.Interop.ContentPlayer._IFTRPlayerControlEventsEx_PlayStateChangedEventHandler PlayStateChanged;
        public virtual extern event VELTEVAN.Interop.ContentPlayer._IFTRPlayerControlEventsEx_ContentLoadingEventHandler ContentLoading;
        public virtual extern event VELTEVAN.Interop.ContentPlayer._IFTRPlayerControlEventsEx_ContentLoadedEventHandler ContentLoaded;
        public virtual extern event VELTEVAN.Interop.ContentPlayer._IFTRPlayerControlEventsEx_ContentIntegrityStateChangedEventHandler ContentIntegrityStateChanged;
        // PlaySpeedChanged and PlaySpeedExChanged are distinct events of the same source
        // interface, so subscribing to one does not subscribe to the other.
        public virtual extern event VELTEVAN.Interop.ContentPlayer._IFTRPlayerControlEventsEx_PlaySpeedChangedEventHandler PlaySpeedChanged;
        public virtual extern event VELTEVAN.Interop.ContentPlayer._IFTRPlayerControlEventsEx_ContentRecordingEventHandler ContentRecording;
        public virtual extern event VELTEVAN.Interop.ContentPlayer._IFTRPlayerControlEventsEx_ChannelVolumeChangedEventHandler ChannelVolumeChanged;
        public virtual extern event VELTEVAN.Interop.ContentPlayer._IFTRPlayerControlEventsEx_MasterVolumeChangedEventHandler MasterVolumeChanged;
        public virtual extern event VELTEVAN.Interop.ContentPlayer._IFTRPlayerControlEventsEx_PlaySpeedExChangedEventHandler PlaySpeedExChanged;
        // To see range-start changes from either session source interface, a caller has to
        // subscribe to both this event and OnRangeStartTimeChanged.
        public virtual extern event VELTEVAN.Interop.ContentPlayer._IFTRPlayerSessionEvents_RangeStartTimeChangedEventHandler RangeStartTimeChanged;
        public virtual extern event VELTEVAN.Interop.ContentPlayer._IFTRPlayerSessionEvents_RangeEndTimeChangedEventHandler RangeEndTimeChanged;
        public virtual extern event VELTEVAN.Interop.ContentPlayer._IFTRPlayerSessionEvents_SessionDetailsChangedEventHandler SessionDetailsChanged;
        public virtual extern event VELTEVAN.Interop.ContentPlayer._IFTRPlayerSessionEvents_DayEndChangedEventHandler DayEndChanged;
        // The two protected-segment events come from _DPlayerProtectedSegmentsEvents, the last
        // interface in the ComSourceInterfaces list.
        public virtual extern event VELTEVAN.Interop.ContentPlayer._DPlayerProtectedSegmentsEvents_ProtectedSegmentDetailsChangedEventHandler ProtectedSegmentDetailsChanged;
        public virtual extern event VELTEVAN.Interop.ContentPlayer._DPlayerProtectedSegmentsEvents_ProtectedSegmentAccessChangedEventHandler ProtectedSegmentAccessChanged;
    }
}
