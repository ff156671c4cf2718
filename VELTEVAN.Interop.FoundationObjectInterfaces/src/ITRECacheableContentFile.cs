/*
 * Declares a COM interface for a content file whose data can be cached. Callers start caching from
 * a given time in a chosen direction, end it, and ask for the blocks that are still uncached.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(0x10c0), Guid("3F26BC8A-0982-4C51-8D1D-BDD7AF0D61B6"), ComImport, ComConversionLoss]
    public interface ITRECacheableContentFile
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void StartCaching([In] long cacheTime, [In] bool forwards);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void EndCaching();
        /// <summary>
        /// The blocks come back as an unmanaged pointer rather than a managed array. plNumBlocks
        /// comes back with it and gives the block count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void GetUncachedTimeBlocks(out int plNumBlocks, out IntPtr ppUncachedBlocks);
    }
}
