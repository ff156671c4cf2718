/*
 * Declares a dual COM interface, fixed by its GUID, through which managed code calls an existing
 * COM object to set and read a file list, get a file type, start and end caching, clean up, and
 * set working-set start and end values. No managed code implements these methods. Each call goes
 * through the runtime to the COM object, either by vtable slot or through IDispatch by the DISPID
 * on each member.
 */
namespace VELTEVAN.Interop.ContentPlayer {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Interface generated from the 'IContentFileManager' interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("55678CF3-7C19-4354-A687-2A29AA55398B")]
    public interface IContentFileManager {
        
        /// <summary>
        /// No MarshalAs is given, so the array goes to the COM object as a SAFEARRAY of VARIANTs.
        /// Keep the members in this order: early-bound callers of a dual interface reach each
        /// method by its vtable slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetFiles([System.Runtime.InteropServices.In()] object[] psaFiles);
        
        /// <summary>
        /// The SAFEARRAY returned by the object is turned into a managed object array, with each
        /// VARIANT converted to its matching managed type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object[] GetFiles();
        
        /// <summary>
        /// The returned BSTR is copied into a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
        string GetFileType();
        
        /// <summary>
        /// C# long is 64 bits, so it must match a 64-bit integer in the COM signature. In a COM
        /// interface method, bool is marshaled by default as a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartCaching([System.Runtime.InteropServices.In()] long llStartTime, [System.Runtime.InteropServices.In()] bool bCacheForwards);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EndCaching();
        
        /// <summary>
        /// Late-bound callers find each member by its DISPID, so changing any of these numbers
        /// breaks calls made through IDispatch.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Cleanup();
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetWorkingSetStart([System.Runtime.InteropServices.In()] long llWorkingSetStart);
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetWorkingSetEnd([System.Runtime.InteropServices.In()] long llWorkingSetEnd);
    }
}
