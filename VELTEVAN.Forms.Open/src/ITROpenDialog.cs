using VELTEVAN.Interop.FoundationObjectInterfaces;
using System;
using System.Runtime.InteropServices;

namespace VELTEVAN.Forms.Open
{
    /// <summary>
    /// This interface is only used for COM Type Library generation
    /// </summary>
    [Guid("50BE81E4-76F3-4d67-8600-E11827EC9382"),
    InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITROpenDialog
    {
        /// <summary>
        /// DispIds are fixed for late-bound callers and must not be renumbered.
        /// </summary>
        [DispId(1)]
        ITREContentFile[] Show();

        [DispId(2)]
        void SetRepository(string strRepository);

        [DispId(3)]
        void SetExtensions(string strExtensions);
    }

}
