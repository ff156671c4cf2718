/*
 * Declares a COM interface for drawing video into a device context, reading the video dimensions
 * and setting a destination rectangle.
 */
namespace VELTEVAN.Interop.ContentPlayer
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComImport, Guid("A43F5232-D008-499F-A607-6DB9301CA10D"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFTRPlayerVideo
    {
        [DispId(2)]
        void RefreshVideoWindow(int DeviceContextHandle);
        [DispId(4)]
        void GetVideoDimensions([In] bool ActualSize, out int Width, out int Height);
        [DispId(5)]
        void SetVideoDestination([In] int Top, [In] int Left, [In] int Bottom, [In] int Right);
        /// <summary>
        /// VideoWindow is write-only and is declared last even though its DispId is 1. Its vtable
        /// slot follows declaration order, not the DispId.
        /// </summary>
        [DispId(1)]
        int VideoWindow { [param: In] set; }
    }
}
