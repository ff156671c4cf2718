/*
 * Declares the base dual COM interface of the converter, with Reset at dispatch id 0 and the other
 * four methods at ids 7 to 10. Early-bound callers use the vtable in declaration order and
 * late-bound callers use the ids, so changing either one breaks calls into the existing COM
 * object.
 */
namespace VELTEVAN.Interop.ContentConverter {
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("05F3D0B0-FBE0-4D7E-9F60-27976D3DD5DC")]
    [DefaultMember("Reset")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ITREContentConverter {
        
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetContentFile([In()] [MarshalAs(UnmanagedType.IDispatch)] object pContentFile);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetRange([In()] [MarshalAs(UnmanagedType.Struct)] object StartTime, [In()] [MarshalAs(UnmanagedType.Struct)] object EndTime);
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ulong EstimateOutputBytes();
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Convert();
    }
}
