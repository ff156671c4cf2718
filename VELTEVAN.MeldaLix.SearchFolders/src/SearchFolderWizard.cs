using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NLog;
using Button = System.Windows.Forms.Button;
using FolderBrowserDialog = System.Windows.Forms.FolderBrowserDialog;
using Panel = System.Windows.Forms.Panel;

namespace VELTEVAN.MeldaLix.SearchFolders
{
    [Guid("7C281E1B-F52C-4163-B5B0-A7501ACFB804")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class SearchFolderWizard : Form
    {
        //
        // public variables
        // 
        internal static NLog.Logger Logger
        {
            get { return _logger; }
        }
        public ITRESearchFolderManager SearchFolderManager { get; set; }  //the folder manager that is building the wizard
        public ITRESearchFolder SearchFolder
        {
            // Throws a NullReferenceException if read before the constructor has set
            // SelectedSearchFolder; after Load it is never null, because a new folder is created
            // there.
            get { return SelectedSearchFolder.Folder; }
        }
        //
        // private variables
        //
        internal SearchFolderInfo SelectedSearchFolder { get; set; }

        private int m_currentPage;  //internal variable used to track the panel of the wizard that is currently visible
        private List<PanelUserControl> m_pages;  //internal ordered list of the pages of the wizard
        private bool m_bAlwaysOnTop;  //bool that checks whether the wizard needs to remain always on top
        private ITRESearchFolder[] m_searchFolders;

        internal static MessageBoxOptions DefaultOptions = 0;
// ReSharper disable once InconsistentNaming
        internal static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Captured in Load only for an existing folder, so that cancelling can restore the name
        /// and path the user may have changed on the pages.
        /// </summary>
        private string OriginalName { get; set; }
        private string OriginalPath { get; set; }


        public SearchFolderWizard(ITRESearchFolder searchFolder)
        {
            InitializeComponent();
            SelectedSearchFolder = new SearchFolderInfo(searchFolder);
        }
        /// <summary>
        /// Loaded lazily on first read; with no manager it becomes an empty array rather than null,
        /// so callers can always enumerate it.
        /// </summary>
        private ITRESearchFolder[] SearchFolders
        {
            get
            {
                if (m_searchFolders == null)
                {
                    if (SearchFolderManager != null)
                    {
                        m_searchFolders = SearchFolderManager.GetSearchFolders();
                    }
                    else
                    {
                        m_searchFolders = new ITRESearchFolder[0];
                    }
                }
                return m_searchFolders;
            }
            set { m_searchFolders = value; }
        }
        public bool AlwaysOnTop  //public property that is used to set on / off setting for always being on top of other windows
        {
            get { return m_bAlwaysOnTop; }
            set
            {
                // The stored flag changes only when SetWindowPos succeeds, so a failed call leaves
                // the property reporting the real window state.
                if ((value != m_bAlwaysOnTop) && (SetAlwaysOnTop(value)))
                {
                    m_bAlwaysOnTop = value;
                }
            }
        }

        private void UpdateButtons()
        {
            //internal method to get if / else check to make sure the display menu is correct
            //these statements are still needed for the last page until the user clicks Finish or Cancel
            if (m_currentPage == 0)
            {
                button_back.Enabled = false;
            }
            else
            {
                button_back.Enabled = true;
            }

            // On the last page the Next button is relabelled Finish and its click saves and closes
            // instead of advancing.
            if (m_currentPage == m_pages.Count - 1)
            {
                button_next.Text = Properties.Resources.SearchFolderWizard_ButtonFinish;
            }
            else
            {
                button_next.Text = Properties.Resources.SearchFolderWizard_ButtonNext;
            }

            //set the enable of the next button from the panel page
            button_next.Enabled = m_pages[m_currentPage].IsValid;
        }


        private bool SetAlwaysOnTop(bool onTop)
        {
            // The flags keep the window's current size and position so only the z-order changes.
            int hWndInsertAfter = (onTop ? Win32.HWND_TOPMOST : Win32.HWND_NOTOPMOST);
            return Win32.SetWindowPos((int)Handle, hWndInsertAfter, 0, 0, 0, 0, Win32.SWP_NOSIZE | Win32.SWP_NOMOVE);
        }

        private void SearchFolderWizard_Load(object sender, EventArgs e)
        {
            //set up the currently selected search folder
            if (SelectedSearchFolder.Folder != null)
            {
                OriginalName = SelectedSearchFolder.Folder.DisplayName;
                OriginalPath = SelectedSearchFolder.Folder.Descriptor;
                Icon = Properties.Resources.SearchFolderEditIcon;
            }
            else
            {
                // Load assumes a manager is set for a new folder; the created folder then counts
                // as new in SelectedSearchFolder because NewFolder was fixed as true in the
                // constructor.
                SelectedSearchFolder.Folder = SearchFolderManager.CreateSearchFolder();
                Icon = Properties.Resources.SearchFolderNewIcon;
            }

            //create an ordered list based upon the order each panel will need to be navigated by the use of the wizard
            m_pages = new List<PanelUserControl>();
            // Only a new location gets the type page, so an edit starts on the path page and the
            // type stays as derived from the existing path.
            if (SelectedSearchFolder.NewFolder)
            {
                Text = Properties.Resources.SearchFolderWizard_TitleNew;
                m_pages.Add(new PanelFolderType(SelectedSearchFolder, SearchFolderManager));
            }
            else
            {
                Text = Properties.Resources.SearchFolderWizard_TitleEdit;
            }

            m_pages.Add(new PanelFolderPath(SelectedSearchFolder, SearchFolderManager));
            m_pages.Add(new PanelFolderName(SelectedSearchFolder, SearchFolderManager));
            m_pages.Add(new PanelFolderOrder(SelectedSearchFolder, SearchFolderManager));

            //initialise the pages list
            foreach (PanelUserControl page in m_pages)
            {
                page.Visible = false;

                //these must be set in code as the setting in Properties does not work correctly with the panel page
                page.Location = new Point(121, 0);
                page.TabIndex = 0;

                //add an event label for following current panel validity of the control values - whether the next button or finish button is enabled or disabled
                page.IsValidChanged += page_IsValidChanged;

                Controls.Add(page);
            }

            //make first panel on the wizard visible and switch to it.
            m_pages[m_currentPage].Visible = true;
            m_pages[m_currentPage].Focus();
            m_pages[m_currentPage].Select();
            UpdateButtons();  //initiate the next and back buttons
        }

        /// <summary>
        /// Events from hidden pages are ignored so that only the visible page drives the Next
        /// button.
        /// </summary>
        private void page_IsValidChanged(object sender, EventArgs args)
        {
            PanelUserControl page = sender as PanelUserControl;

            if (page != null)
            {
                //determine if the panel sending the event is the current panel
                if (m_pages.IndexOf(page) == m_currentPage)
                {
                    button_next.Enabled = page.IsValid;
                }
            }
        }

        /// <summary>
        /// Reapplied on every activation so the chosen z-order is kept once the window is shown and
        /// reactivated.
        /// </summary>
        private void SearchFolderWizard_Activated(object sender, EventArgs e)
        {
            SetAlwaysOnTop(m_bAlwaysOnTop);
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void button_next_Click(object sender, EventArgs e)
        {
            //first determine if each of the controls on the panel are valid
            //this will ensure that all of the validation events have been checked 
            //for validity
            bool valid = ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.Visible);
            //if this fails then move to the next control
            if (!valid)
            {
                // Moves focus forward within the current page when validation fails.
                SelectNextControl(m_pages[m_currentPage], true, true, true, true);
            }

            if (valid)
            {
                if (m_currentPage < m_pages.Count - 1)
                {
                    m_pages[m_currentPage].Visible = false;
                    m_currentPage++;
                    m_pages[m_currentPage].Visible = true;
                    m_pages[m_currentPage].Focus();
                    m_pages[m_currentPage].Select();

                    //set the name of the current panel to the title of the form
                    string sTitle = m_pages[m_currentPage].Title;
                    if (!string.IsNullOrEmpty(sTitle))
                    {
                        Text = sTitle;
                    }
                     
                    UpdateButtons();
                }
                else
                {
                    if (SearchFolderManager != null)
                    {
                        // Finishing saves every location in the manager, not only the one being
                        // edited.
                        SearchFolderManager.SaveSearchFolders();
                    }
                    // save the search folders and leave
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        private void button_back_Click(object sender, EventArgs e)
        {
            //assume that there are more than one pages in order to go back one page
            if (m_currentPage > 0 && m_currentPage < m_pages.Count)
            {
                m_pages[m_currentPage].Visible = false;
                m_currentPage--;
                m_pages[m_currentPage].Visible = true;
                m_pages[m_currentPage].Focus();
                m_pages[m_currentPage].Select();

                UpdateButtons();
            }
        }

        private void SearchFolderWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            //need to check if the folder is new
            //if so delete the temporary folder out of the manager collection
            if (DialogResult != DialogResult.OK)
            {
                // A new location is removed from the manager; with no manager it falls into the
                // restore branch instead.
                if (SelectedSearchFolder.NewFolder && SearchFolderManager != null)
                {
                    SearchFolderManager.RemoveFolder(SelectedSearchFolder.Folder);
                }
                else
                {
                    // Puts back the values captured in Load; other changes made on the pages, such
                    // as order, are not reverted here.
                    SelectedSearchFolder.Folder.DisplayName = OriginalName;
                    SelectedSearchFolder.Folder.Descriptor = OriginalPath;
                }
            }
        }
    }
}
