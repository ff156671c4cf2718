/*
 * Declares a dual, COM-visible interface with one parameterless method, exposed under dispatch ID
 * 1.
 */
namespace VELTEVAN.MeldaLix.Navigator
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("7BE5636B-3C69-4645-AB99-97CDC200CBE2"),
    ComVisible(true),
    InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGarbageCollecta
    {
        [DispId(1)]
        void DoGarbageCollect();
    }
}
