/*
 * Carries one search hit through a COM interface with five properties. They hold an IDispatch
 * Plugin object, an ITREReadOnlyPropertyCollection of return values, a float Score, a VARIANT
 * SearchID and the TRERepositoryDirector involved. Every property has both a getter and a setter,
 * so any holder of the interface can overwrite each of them.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces {
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("3A1FDE67-AFD0-47EF-B3E5-79FBDE64D450")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ITRESearchResult {
        
        /// <summary>
        /// Each getter and setter repeats its property's DispId, because IDispatch addresses a
        /// property's get and put by the same id and tells them apart by invoke flags.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        object Plugin {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }
        
        /// <summary>
        /// The collection type is read-only by name, but the property itself has a setter, so the
        /// whole collection object can be replaced through it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        ITREReadOnlyPropertyCollection ReturnValues {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Score is a 32-bit float passed by value, and this declaration enforces no range on it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        float Score {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// UnmanagedType.Struct on an object marshals it as a VARIANT, so SearchID can hold any
        /// VARIANT-compatible value, such as an integer or a string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        object SearchID {
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        TRERepositoryDirector RepositoryDirector {
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
    }
}
