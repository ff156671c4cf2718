/*
 * Declares a COM interface for redrawing a numbered video stream into a given window. Without an
 * InterfaceType attribute the runtime treats it as dual, so member order still fixes the vtable
 * slots.
 */
namespace VELTEVAN.Interop.ContentPlayer
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComImport, Guid("636E1692-6F1F-4B38-8E8C-4EA1D41C2FD2"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFTRPlayerMultiVideo
    {
        [DispId(3)]
        void RefreshVideoWindow([In] short VideoStream, [In] int videoWindowHandle, [In] int windowDC);
        [DispId(4)]
        void RefreshVideoRect([In] short VideoStream, [In] int videoWindowHandle, [In] int Width, [In] int Height);
    }
}
