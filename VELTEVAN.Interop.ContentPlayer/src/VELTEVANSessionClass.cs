/*
 * A managed front for a COM session object. Creating VELTEVANSessionClass activates the COM class
 * with the CLSID in its Guid attribute, and every member is an extern forwarded to that object,
 * with no managed state. Files join the session through ContentFile with their current byte size
 * and leave it through RemoveFile. FilesInSession and FilesInRange list them, and GetFileDetails
 * reports per-file times. Unlike the player class, this class lists no source interfaces and
 * declares no events, so changes are not announced through it.
 */
namespace VELTEVAN.Interop.ContentPlayer {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Class generated from the 'VELTEVANSession' co-class.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C4F2FCFB-F675-4164-A5DA-992DF5D19D34")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class VELTEVANSessionClass : VELTEVAN.Interop.ContentPlayer.IFTRSession, VELTEVAN.Interop.ContentPlayer.VELTEVANSession, VELTEVAN.Interop.ContentPlayer.IFTRSessionInfo, VELTEVAN.Interop.CommonInterfaces.IFTRContentFile, VELTEVAN.Interop.CommonInterfaces.IFTRErrorDescription, VELTEVAN.Interop.CommonInterfaces.IFTRContentDetails {
        
        /// <summary>
        /// Dispatch numbers on this class must stay aligned with the type library for late-bound
        /// callers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void IsVELTEVANContent();
        
        /// <summary>
        /// The file list comes back through an out parameter as a SAFEARRAY of strings, not as a
        /// return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void FilesInSession(out string[] LocalFileNames);
        
        /// <summary>
        /// ResetToStartPosition takes and returns nothing. Like the other void members, it signals
        /// failure only through the exception a failing HRESULT produces.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ResetToStartPosition();
        
        /// <summary>
        /// Reports start and end time and available milliseconds for one file; the file name must
        /// be one the session already holds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetFileDetails([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string LocalFileName, out long StartTime, out long EndTime, out int AvailableTimeMs);
        
        /// <summary>
        /// Fills a VELTEVANSessionInformation through an out parameter. The result is a value-type
        /// snapshot, so later changes in the engine do not show in it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SessionInformation(out VELTEVAN.Interop.ContentPlayer.VELTEVANSessionInformation pSessionInfo);
        
        /// <summary>
        /// Calls go to this session's COM object, not to a player's, even though the player class
        /// has a member with the same signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern long GetRangeStart();
        
        /// <summary>
        /// SnapToNext is forwarded as a VARIANT_BOOL, and no managed check keeps the start before
        /// GetRangeEnd.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetRangeStart([System.Runtime.InteropServices.In()] long newVal, [System.Runtime.InteropServices.In()] bool SnapToNext);
        
        /// <summary>
        /// GetRangeEnd returns the range's end position as a 64-bit long, matching GetRangeStart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern long GetRangeEnd();
        
        /// <summary>
        /// SetRangeEnd is the end counterpart of SetRangeStart, forwarded unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetRangeEnd([System.Runtime.InteropServices.In()] long newVal, [System.Runtime.InteropServices.In()] bool SnapToNext);
        
        /// <summary>
        /// Milliseconds come back as a 32-bit int, capping at 2,147,483,647 ms, about 24.8 days.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int DurationInMilliseconds();
        
        /// <summary>
        /// Byte length is a 64-bit long, so files past about 2 GiB can still be counted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern long DurationInBytes();
        
        /// <summary>
        /// Range length in milliseconds, with the same 32-bit ceiling as DurationInMilliseconds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int RangeDurationInMilliseconds();
        
        /// <summary>
        /// Range length in bytes, 64-bit like DurationInBytes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern long RangeDurationInBytes();
        
        /// <summary>
        /// FilesInRange returns its array directly, while FilesInSession hands its list back
        /// through an out parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string[] FilesInRange();
        
        /// <summary>
        /// The current size in bytes is passed with the name so the session can track files that
        /// are still growing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ContentFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string LocalFileName, [System.Runtime.InteropServices.In()] long CurrentSizeInBytes);
        
        /// <summary>
        /// RemoveFile is the name-only counterpart of ContentFile. The name is sent as a BSTR, and
        /// matching it to a session entry happens in the engine.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string LocalFileName);
        
        /// <summary>
        /// The getter and setter form one COM property, so both must keep the same name and
        /// type.
        /// </summary>
        public virtual extern bool SessionScanningOnly {
            // Each read is a fresh call to the COM object.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Written as a VARIANT_BOOL with no managed validation.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// ErrorCode is marked as an HRESULT, so the HResult of a caught COMException is a value
        /// this method accepts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDescription([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.Error)] int ErrorCode);
        
        /// <summary>
        /// Each call returns a new managed array copied from a SAFEARRAY, so changing it has no
        /// effect on the session.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string[] AvailableContentDetails();
        
        /// <summary>
        /// DetailName selects which detail set to return; the valid names are those listed by
        /// AvailableContentDetails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern VELTEVAN.Interop.CommonInterfaces.VELTEVANContentDetailsArray GetContentDetails([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string DetailName);
    }
}
