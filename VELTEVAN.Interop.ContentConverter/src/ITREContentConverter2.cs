/*
 * Extends the converter interface with output settings and the read-only OutputFileList. As a
 * ComImport interface it redeclares every inherited member, because the runtime builds the vtable
 * only from members declared on the interface itself. The declaration order here, Reset first and
 * then each property's getter before its setter, is the slot order used for calls into the COM
 * object. Reordering, inserting or removing a member therefore shifts every later slot.
 */
namespace VELTEVAN.Interop.ContentConverter {
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [DefaultMember("Reset")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | 
        TypeLibTypeFlags.FDispatchable)]
    [Guid("3FC5990A-73AA-4CA0-9FF2-18B6418B9636")]
    [ComImport()]
    public interface ITREContentConverter2 : ITREContentConverter {
        
        /// <summary>
        /// Reset is redeclared with the same dispatch id 0 as in the base interface. DefaultMember
        /// makes it the default member for late-bound callers.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();

        [DispId(1)]
        string Destination {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The format crosses as a 32-bit enum value. A number outside the listed members still
        /// reaches the COM object, and only the COM object can reject it.
        /// </summary>
        [DispId(2)]
        treOutputFormat OutputFormat {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(3)]
        bool AudioOnly {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(4)]
        bool SeparateChannels {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(5)]
        string Label {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(6)]
        bool UseHierarchy {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Dispatch ids 7 to 10 match the base interface, so late-bound calls by id reach the same
        /// members whichever interface is queried.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetContentFile([In(), MarshalAs(UnmanagedType.IDispatch)] object pContentFile);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetRange([In(), MarshalAs(UnmanagedType.Struct)] object StartTime, [In(), MarshalAs(UnmanagedType.Struct)] object EndTime);
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ulong EstimateOutputBytes();

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Convert();

        /// <summary>
        /// Id 11 has only a getter, and its SAFEARRAY of BSTR is marshaled to string[].
        /// </summary>
        [DispId(11)]
        string[] OutputFileList {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
            get;
        }
    }
}
