using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Resources;
using VELTEVAN.MeldaLix.Navigator;
using VELTEVAN.MeldaLix.SearchFolders;
using VELTEVAN.MeldaLix.QueryObjects;
using VELTEVAN.Interop.FoundationObjectInterfaces;

namespace VELTEVAN.Forms.Open
{
    /// <summary>
    /// Registered under this GUID and ProgId; changing either breaks COM clients that already use
    /// them.
    /// </summary>
    [Guid("87FE2FE7-2F22-4982-86E8-658C0A60B93C"),
    ClassInterface(ClassInterfaceType.None),
    ProgId("VELTEVAN.Forms.OpenDialog")]
    public class OpenDialog : ITROpenDialog, ITRPlayerOpenDialog
    {
        /// <summary>
        /// A single dialog is reused across calls, so repository and extensions settings persist
        /// between shows.
        /// </summary>
        BrowseDlg m_dlg = new BrowseDlg();


        public OpenDialog()
        {
        }


        /// <summary>	
        /// Pop up the Open File dialog box styled for playback
        /// Fill in all the variables with the values from the dialog
        /// </summary>
        public bool ShowForPlayer(bool bAlwaysOnTop, out ITREContentFile[] contentfiles, out ITRERepositoryDirector director, out string strLabel, out string strType, out DateTime dtStartTime, out DateTime dtEndTime)
        {
            return this.ShowForPlayer2(bAlwaysOnTop, false, out contentfiles, out director, out strLabel, out strType, out dtStartTime, out dtEndTime);
        } // ShowForPlayer


        public bool ShowForPlayer2(bool bAlwaysOnTop, bool bLaunchManageDlgIfNoSearchFolders, out ITREContentFile[] contentfiles, out ITRERepositoryDirector director, out string strLabel, out string strType, out DateTime dtStartTime, out DateTime dtEndTime)
        {
            bool br = false;

            contentfiles = null;
            director = null;
            strLabel = "";
            strType = "";
            dtStartTime = DateTime.MinValue;
            dtEndTime = DateTime.MinValue;

            m_dlg.PlayerMode = 1;
            m_dlg.AlwaysOnTop = bAlwaysOnTop;
            m_dlg.LaunchManageDlgIfNoSearchFolders = bLaunchManageDlgIfNoSearchFolders;

            if (m_dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    contentfiles = m_dlg.GetContentFiles();
                }
                catch (Exception)
                {
                    contentfiles = null;
                };

                if (contentfiles != null)
                {
                    // An empty file array returns false with every out value left at its default.
                    if (contentfiles.Length > 0)
                    {
                        br = true;
                    }
                }
                else // we got group by information
                {
                    strLabel = m_dlg.SelectedLabel;
                    strType = m_dlg.SelectedType;
                    dtStartTime = m_dlg.SelectedStartTime;
                    dtEndTime = m_dlg.SelectedEndTime;
                    director = m_dlg.SelectedDirector;
                    br = true;
                }

            }
            return br;
        } // ShowForPlayer2



        /// <summary>	
        /// Pop up the Open File dialog box
        /// </summary>
        public ITREContentFile[] Show()
        {
            ITREContentFile[] listfiles = null;

            m_dlg.PlayerMode = 0;
            if (m_dlg.ShowDialog() == DialogResult.OK)
            {
                ITREContentFile[] files = m_dlg.GetContentFiles();

                // Throws if GetContentFiles returns null; an empty array gives a null result.
                if (files.Length > 0)
                {
                    listfiles = files;
                }
            }

            return listfiles;
        } // Show

        /// <summary>	
        /// Sets the default repository
        /// </summary>
        public void SetRepository(string strRepository)
        {
            m_dlg.Repository = strRepository;
        } // SetRepository

        /// <summary>	
        /// Sets the file extensions to look at, when using regular mode
        /// </summary>
        public void SetExtensions(string strExtensions)
        {
            m_dlg.Extensions = strExtensions;
        } // SetExtensions
    }

}
