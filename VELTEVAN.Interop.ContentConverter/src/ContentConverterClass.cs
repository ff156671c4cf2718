/*
 * Declares the managed face of a COM converter object. Every member is extern with InternalCall,
 * so each call goes to the underlying COM object and no conversion logic runs in managed code. The
 * class implements both the base converter interface and its extended version. The public methods
 * serve the base interface, while the extended members are implemented explicitly, so Destination,
 * OutputFormat and OutputFileList can be reached only through a cast to ITREContentConverter2.
 * ProgressUpdate is raised through the event interface named in ComSourceInterfaces.
 */
namespace VELTEVAN.Interop.ContentConverter {
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// ContentConverter
    ///  Object which converts TRE content files to alternate content formats
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("VELTEVAN.Interop.FoundationObjectInterfaces._DTREProgressEvents, VELTEVAN.Interop.FoundationO" +
        "bjectInterfaces, Version=5.7.0.12, Culture=neutral, PublicKeyToken=ffde72fb1c8da" +
        "f12\0\0")]
    [Guid("A066E4A6-2671-459C-8E9D-C52D4EC1CA07")]
    [DefaultMember("Reset")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ContentConverterClass : ITREContentConverter, ContentConverter, _DTREProgressEvents_Event, ITREContentConverter2 {
        
        /// <summary>
        /// Adding a handler subscribes it to the COM object's progress events. Whatever the handler
        /// writes to its cancel out-parameter is passed back to the event source on each update.
        /// </summary>
        public virtual extern event _DTREProgressEvents_ProgressUpdateEventHandler ProgressUpdate;
        
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        /// <summary>
        /// The content file crosses as an IDispatch pointer, so the argument must be a COM object
        /// that exposes IDispatch. A late-bound caller reaches this method through dispatch id 7.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetContentFile([In()] [MarshalAs(UnmanagedType.IDispatch)] object pContentFile);
        
        /// <summary>
        /// Both times are marshaled as VARIANTs, so the types and units they accept are decided by
        /// the COM object, not by this signature.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetRange([In()] [MarshalAs(UnmanagedType.Struct)] object StartTime, [In()] [MarshalAs(UnmanagedType.Struct)] object EndTime);
        
        /// <summary>
        /// The estimate is an unsigned 64-bit value, so casting it to long turns any value above
        /// long.MaxValue negative.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ulong EstimateOutputBytes();
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Convert();
        
        /// <summary>
        /// The explicit implementations below carry the same dispatch ids as the public members, so
        /// a call through either interface reaches the same COM member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ITREContentConverter2.Reset();
        
        /// <summary>
        /// Destination and Label cross as BSTRs, so a null string is sent as a null BSTR.
        /// </summary>
        extern string ITREContentConverter2.Destination {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        extern treOutputFormat ITREContentConverter2.OutputFormat {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern bool ITREContentConverter2.AudioOnly {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern bool ITREContentConverter2.SeparateChannels {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern string ITREContentConverter2.Label {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        extern bool ITREContentConverter2.UseHierarchy {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ITREContentConverter2.SetContentFile([In()] [MarshalAs(UnmanagedType.IDispatch)] object pContentFile);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ITREContentConverter2.SetRange([In()] [MarshalAs(UnmanagedType.Struct)] object StartTime, [In()] [MarshalAs(UnmanagedType.Struct)] object EndTime);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ulong ITREContentConverter2.EstimateOutputBytes();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ITREContentConverter2.Convert();
        
        /// <summary>
        /// This property has only a getter, so the file list can come only from the COM object.
        /// </summary>
        extern string[] ITREContentConverter2.OutputFileList {
            [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
