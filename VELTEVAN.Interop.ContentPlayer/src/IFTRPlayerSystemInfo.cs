/*
 * Declares a COM interface whose seven methods each return a descriptive string about the player's
 * streams, formats, filters and version. Each result arrives as a BSTR, which the runtime converts
 * to a managed string and frees.
 */
namespace VELTEVAN.Interop.ContentPlayer
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComImport, Guid("2461623D-63DF-428B-96F6-35E93ECA2F3E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFTRPlayerSystemInfo
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1)]
        string AudioStream();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(2)]
        string VideoStream();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3)]
        string VELTEVANFilterAccess();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(4)]
        string SpareFilters();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(5)]
        string VRMVersion();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(6)]
        string AudioFormat();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(7)]
        string VideoFormat();
    }
}
