/*
 * Declares the dual COM interface for the player-style open dialog: both members show it and
 * return true on a selection, filling either content files or a grouping selection (director,
 * label, type, time range) through out parameters; ShowForPlayer behaves as ShowForPlayer2 with
 * its extra flag false.
 */
using System;
using System.Runtime.InteropServices;
using VELTEVAN.Interop.FoundationObjectInterfaces;

namespace VELTEVAN.Forms.Open
{
    /// <summary>
    /// This interface is only used for COM Type Library generation
    /// </summary>
    [Guid("823A217F-012C-4b28-B345-BC07C1F9BC63"),
    InterfaceType(ComInterfaceType.InterfaceIsDual)]

    public interface ITRPlayerOpenDialog
    {
        [DispId(1)]
        bool ShowForPlayer(bool bAlwaysOnTop, out ITREContentFile[] contentfiles, out ITRERepositoryDirector director, out string strLabel, out string strType, out DateTime dtStartTime, out DateTime dtEndTime);

        [DispId(2)]
        bool ShowForPlayer2(bool bAlwaysOnTop, bool bLaunchManageDlgIfNoSearchFolders, out ITREContentFile[] contentfiles, out ITRERepositoryDirector director, out string strLabel, out string strType, out DateTime dtStartTime, out DateTime dtEndTime);

    }

}
