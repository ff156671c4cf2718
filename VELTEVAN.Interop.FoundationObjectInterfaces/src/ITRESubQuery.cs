/*
 * Builds a query as a tree of COM nodes. ITRESubQuery is the common base and only reports
 * SubQueryType. ITRESubQueryComparison is a leaf that pairs a property Name with a VARIANT value
 * and a TREPropertyComparison. ITRESubQueryLogical joins firstSubQuery and secondSubQuery under a
 * TREPropertyOperator. Both child slots are typed as ITRESubQuery, so each child can be a
 * comparison or another logical node, and any nesting depth becomes a binary tree.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces {
    /// <summary>
    /// SubQueryType is the only member here and has no setter, so code reading the base interface
    /// cannot change a node's kind.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7B9EA7DE-D763-4B6D-A784-B8A929A21E7A")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ITRESubQuery {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        TRESubQueryType SubQueryType {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }
    }
    
    /// <summary>
    /// Both derived interfaces redeclare SubQueryType with new and the same DispId 1. The runtime
    /// does not lay out inherited members in a ComImport interface's vtable, so the redeclaration
    /// places the base slot first. Removing it would shift Name, value and ComparisonType into the
    /// wrong slots.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8629A648-2633-4FC3-B49F-F90B45D64808")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ITRESubQueryComparison : ITRESubQuery {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        new TRESubQueryType SubQueryType {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string Name {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// UnmanagedType.Struct marshals value as a VARIANT, so one comparison node can carry a
        /// string, a number or a date.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        object value {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        TREPropertyComparison ComparisonType {
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0F46D0FA-7290-486B-A02E-A328ED71119D")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ITRESubQueryLogical : ITRESubQuery {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        new TRESubQueryType SubQueryType {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }
        
        /// <summary>
        /// For three conditions, one logical node can hold a comparison in firstSubQuery and a
        /// second logical node in secondSubQuery. That second node then holds the remaining two
        /// comparisons, giving a tree with three leaves.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        TREPropertyOperator LogicalOperator {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Both child properties marshal as ITRESubQuery interface pointers, so a setter accepts
        /// either derived kind. A caller casts the returned base pointer to ITRESubQueryComparison
        /// or ITRESubQueryLogical, which triggers a QueryInterface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        ITRESubQuery firstSubQuery {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        ITRESubQuery secondSubQuery {
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
    }
}
