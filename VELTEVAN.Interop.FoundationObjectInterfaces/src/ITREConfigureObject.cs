/*
 * Declares a COM interface that holds an ITREConfigurable target, reports through IsDirty whether
 * it has pending changes, and applies them through ApplyChanges.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(0x10c0), ComImport, Guid("E738E130-1A4E-4DA3-ABCA-1ED7B24FC19D")]
    public interface ITREConfigureObject
    {
        /// <summary>
        /// Object can be set as well as read, so one configure object can be pointed at different
        /// configurable targets in turn.
        /// </summary>
        [DispId(1)]
        ITREConfigurable Object { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        bool IsDirty();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void ApplyChanges();
    }
}
