/*
 * Shows the search folders held by a search folder manager in a list view and lets the user add,
 * edit, delete and reorder them. The manager is created through its COM ProgId on first access,
 * and the list is rebuilt from its GetSearchFolders result after each change. Each list item
 * carries its folder object in Tag, and the button handlers read the selected folder from there.
 * Add, edit, delete and reorder all check the CanManageSearchFolders setting first. Changes go to
 * the manager and are then persisted with SaveSearchFolders. Errors are shown in an exception
 * dialog that is kept topmost when this form is.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VELTEVAN.Forms;

namespace VELTEVAN.MeldaLix.SearchFolders {
#region formSearchFolders class

    /// <summary>
    /// COM-visible form with its own ProgId, so COM clients can create it by name and drive it
    /// through ITRESearchFolderForm.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("98EFF5C1-2593-491b-B8F2-40B7624EA2C9")]
    [ProgId("VELTEVAN.MeldaLix.SearchFoldersForm")]
    public class SearchFoldersForm : Form, ITRESearchFolderForm {

        /// <summary>
        /// Changes only when SetWindowPos reports success, so it holds the topmost state last
        /// applied; it is handed to the wizard and decides whether error dialogs are forced
        /// topmost.
        /// </summary>
        bool m_bAlwaysOnTop;
        /// <summary>
        /// Applied in the Shown handler, so a form built with false is hidden right after it is
        /// first shown.
        /// </summary>
        bool m_startVisible;
        // Store default option for right to left display
        internal static MessageBoxOptions DefaultOptions = 0;

        #region Class Constructor ------------------------------------------------------------------   
        /// <summary>
        /// COM activation needs this public parameterless constructor; it starts the form visible.
        /// </summary>
        public SearchFoldersForm() : this(true) { }
        public SearchFoldersForm(bool visible) {
            m_startVisible = visible;
            InitializeComponent();
        }

#endregion

#region Public Properties -------------------------------------------------------------------------

        /// <summary>
        /// Setting the current value again makes no Win32 call, and a failed call leaves the flag
        /// as it was.
        /// </summary>
        public bool AlwaysOnTop {
            get { return m_bAlwaysOnTop; }
            set {
                if (value != m_bAlwaysOnTop) {
                    if (SetAlwaysOnTop(value)) {
                        m_bAlwaysOnTop = value;
                    }
                }
            }
        }

        /// <summary>
        /// Discards the DialogResult from the base ShowDialog so callers can use a method with no
        /// return value.
        /// </summary>
        public void ShowDialog() {
            base.ShowDialog();
        }

        ITRESearchFolderManager  m_searchFolderManager;
        public ITRESearchFolderManager SearchFolderManager {
            get {
                // Created on first use and stored through the setter, so later reads return the
                // same instance.
                if (m_searchFolderManager == null) {
                    String progId = "VELTEVAN.MeldaLix.SearchFolderManager";
                    SearchFolderManager = (ITRESearchFolderManager)Microsoft.VisualBasic.Interaction.CreateObject(progId);
                }
                return m_searchFolderManager;
            }
            set {
                if (m_searchFolderManager != value) {
                    m_searchFolderManager = value;
                }
            }
        }
#endregion

#region EventHandlers -----------------------------------------------------------------------------

        private void SearchFoldersForm_Load(object sender, System.EventArgs e) {
            Icon = Properties.Resources.SearchFolderManagerIcon;
            button_New.Image = Properties.Resources.SearchFolderNewIcon.ToBitmap();
            button_Edit.Image = Properties.Resources.SearchFolderEditIcon.ToBitmap();
            button_Delete.Image = Properties.Resources.SearchFolderDeleteIcon.ToBitmap();
            button_PriorityUp.Image = Properties.Resources.ArrangeSearchFolderUp.ToBitmap();
            button_PriorityDown.Image = Properties.Resources.ArrangeSearchFolderDown.ToBitmap();

            // Must run before the button states are set, because the empty-list check below
            // depends on the items it adds.
            PopulateSearchFolderList(null);

            // When the manager cannot save, New stays disabled; this state also decides below
            // whether an empty list opens the wizard or shows an error.
            if (SearchFolderManager != null && !SearchFolderManager.CanSaveSearchFolders()) {
                button_New.Enabled = false;
            }
            // Edit, Delete and both priority buttons wait for a selection; the
            // SelectedIndexChanged handler enables them.
            button_Edit.Enabled = false;
            button_Delete.Enabled = false;
            button_PriorityUp.Enabled = false;
            button_PriorityDown.Enabled = false;

            // With no folders the user either gets the wizard at once or learns that nothing can
            // be edited.
            if (listView_SearchFolders.Items.Count == 0)
            { 
                if (button_New.Enabled)
                { // If there are no search folders displayed and the user CAN save new ones then popup the wizard
                    DisplaySearchFolderWizard(null);
                }
                else
                { // Else inform the user that the search folders cannot be edited
                    MessageBox.Show(Properties.Resources.SearchFoldersNotEditable,
                        Properties.Resources.TitleError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, DefaultOptions);
                }
            }
    }

        // Populates a list view of Search Folders
        private void PopulateSearchFolderList(ITRESearchFolder selectedFolder) {
            // Any exception while rebuilding, including from the manager, is caught and shown
            // here, so callers do not need their own handler for this step.
            try {
                this.listView_SearchFolders.Items.Clear();

                ITRESearchFolder[] ss = null;

                if (null != SearchFolderManager)
                    ss = SearchFolderManager.GetSearchFolders();
                foreach (ITRESearchFolder sf in ss) {
                    // Add the details for this search folder to the list view.
                    ListViewItem li = new ListViewItem(new string[] { sf.DisplayName, sf.Descriptor });
                    // Tag keeps the folder object for the other handlers. The check below compares
                    // references, so only the same object as selectedFolder is reselected, and
                    // null selects nothing.
                    li.Tag = sf;

                    // Mark the new item as selected and have the focus.
                    if (sf == selectedFolder) {
                        li.Selected = true;
                        li.Focused = true;
                    }
                    // Read-only folders are grayed, and the selection handler keeps the edit
                    // buttons disabled for them.
                    if (sf.ReadOnly) {
                        li.ForeColor = Color.Gray;
                    }
                    this.listView_SearchFolders.Items.Add(li);
                }

                // Make sure that the first selected item is visible.
                if (this.listView_SearchFolders.SelectedIndices.Count > 0) {
                    // MultiSelect is false, so at most one index is selected and this scrolls to
                    // the reselected folder.
                    this.listView_SearchFolders.EnsureVisible(this.listView_SearchFolders.SelectedIndices[0]);
                }

            } catch (Exception x) {
                DisplayError(Properties.Resources.ErrorPopulatingSearchFolders, x);
            }
        }

        /// <summary>
        /// HWND_TOPMOST raises the window above non-topmost windows and HWND_NOTOPMOST drops it
        /// back; the result is the bool from SetWindowPos.
        /// </summary>
        private bool SetAlwaysOnTop(bool onTop) {

            // With SWP_NOSIZE | SWP_NOMOVE the zero position and size arguments are ignored.
            int hWndInsertAfter = onTop ? Win32.HWND_TOPMOST : Win32.HWND_NOTOPMOST;
            return Win32.SetWindowPos((int)this.Handle, hWndInsertAfter, 0, 0, 0, 0, Win32.SWP_NOSIZE | Win32.SWP_NOMOVE);
        }
        /// <summary>
        /// A null folder makes the wizard create a new search folder; Edit passes the selected one.
        /// </summary>
        private void button_New_Click(object sender, System.EventArgs e) {
            DisplaySearchFolderWizard(null);
        }

        //  Displays the Search Folder Wizard
        private void DisplaySearchFolderWizard(ITRESearchFolder sf) {
            try {
                // Policy setting that gates every change; without it only an error message is
                // shown.
                if (Properties.Settings.Default.CanManageSearchFolders) {
                    SearchFolderWizard wd = new SearchFolderWizard(sf);
                    // The wizard works on the same manager this list reads, so its changes appear
                    // when the list is rebuilt below.
                    wd.SearchFolderManager = SearchFolderManager;
                    wd.AlwaysOnTop = AlwaysOnTop;

                    // Display the wizard, wait until the user has either completed or closed this form.
                    wd.ShowDialog(this);

                    // Reload the list, selecting the chosen search folder.
                    PopulateSearchFolderList(wd.SelectedSearchFolder.Folder);

                }
                else {
                    string errMsg = Properties.Resources.ErrorPolicyViolation;
                    string errorTitle = Properties.Resources.Title;
                    MessageBox.Show(errMsg, errorTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, DefaultOptions);
                }
                
            } catch (Exception x) {
                // Errors from building or showing the wizard, or from reading its result, end up
                // here.
                DisplayError(Properties.Resources.ErrorDisplayingWizard, x);
            }
        }


        // Displays the Search Folder Edit form
        private void button_Edit_Click(object sender, System.EventArgs e) {
            // Only the first selected item is used; with no selection the click does nothing.
            if (this.listView_SearchFolders.SelectedItems.Count > 0) {
                ITRESearchFolder sf = (ITRESearchFolder)this.listView_SearchFolders.SelectedItems[0].Tag;
                DisplaySearchFolderWizard(sf);
            }
        }

        // Deletes the currently selected searchFolder.
        private void button_Delete_Click(object sender, System.EventArgs e) {
            if (this.listView_SearchFolders.SelectedItems.Count > 0) {
                if (Properties.Settings.Default.CanManageSearchFolders) {
                    ITRESearchFolder sf = (ITRESearchFolder)this.listView_SearchFolders.SelectedItems[0].Tag;
                    // The folder's display name is put into the confirmation text; only a Yes
                    // answer deletes.
                    if (MessageBox.Show(string.Format(Properties.Resources.ConfirmDeleteSearchFolder, sf.DisplayName),
                        Properties.Resources.TitleDeleteSearchFolder,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, DefaultOptions) == DialogResult.Yes) {

                        try {
                            // Delete the folder
                            ITRESearchFolder folder = (ITRESearchFolder)this.listView_SearchFolders.SelectedItems[0].Tag;
                            // The folder is removed from the manager, then saved, then the list is
                            // rebuilt with nothing selected.
                            if (null != SearchFolderManager)
                                SearchFolderManager.RemoveFolder(folder);

                            // Persist the change
                            SaveSearchFolders();
                            // Reload the view
                            PopulateSearchFolderList(null);

                        } catch (Exception x) {
                            DisplayError(Properties.Resources.ErrorDeletingSearchFolder, x);
                        }
                    }
                }
                else {
                    string errMsg = Properties.Resources.ErrorPolicyViolation;
                    string errorTitle = Properties.Resources.Title;
                    MessageBox.Show(errMsg, errorTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, DefaultOptions);
                }
            }
        }

        // Save the searchFolders
        private void SaveSearchFolders() {
            // Catches and shows its own errors, so a failed save does not stop the caller from
            // rebuilding the list.
            try {
                if (null != SearchFolderManager)
                    SearchFolderManager.SaveSearchFolders();
            } catch (Exception x) {
                DisplayError(Properties.Resources.ErrorSavingSearchFolders, x);
            }
        }

        // Display the error
        private void DisplayError(String msg, Exception e) {

            // Wrapping the text and the caught exception lets the dialog show both the message and
            // the cause as its inner exception.
            DisplayExceptionForm form = new DisplayExceptionForm(new ExternalException(msg, e));

            // Hooks Load rather than calling SetWindowPos now, because the error form has no
            // window handle until it loads.
            if (this.AlwaysOnTop) {
                form.Load += new EventHandler(ErrorFormLoad);
            }
            form.ShowDialog();
        }

        /// <summary>
        /// Forces the loaded error form topmost so it is not hidden behind this topmost form; sizes
        /// and positions are left as they are.
        /// </summary>
        private void ErrorFormLoad(object sender, EventArgs e) {
            Form f = sender as Form;
            if (null != f) {
                Win32.SetWindowPos((int)f.Handle, Win32.HWND_TOPMOST, 0, 0, 0, 0, Win32.SWP_NOSIZE | Win32.SWP_NOMOVE);
            }
        }

        // Moves the selected search folder up one position
        private void button_PriorityUp_Click(object sender, System.EventArgs e) {
            if (this.listView_SearchFolders.SelectedItems.Count > 0) {
                if (Properties.Settings.Default.CanManageSearchFolders) {

                    // Example: with folders A (read-only), B and C, selecting B gives index 1;
                    // item 0 is read-only, so nothing moves, and read-only folders above keep
                    // their place.
                    int index = this.listView_SearchFolders.SelectedIndices[0];
                    // Ensure that this item is not first already
                    if (index != 0 && !((ITRESearchFolder)this.listView_SearchFolders.Items[index - 1].Tag).ReadOnly) {
                        try {
                            ITRESearchFolder folder = (ITRESearchFolder)this.listView_SearchFolders.SelectedItems[0].Tag;

                            // The selected folder itself must also be writable; a move of -1 swaps
                            // it with the folder above.
                            if (!folder.ReadOnly) {
                                if (null != SearchFolderManager)
                                    SearchFolderManager.MoveFolder(folder, -1);

                                // Saved first and then redisplayed with the moved folder
                                // reselected.
                                SaveSearchFolders();

                                // Update display
                                PopulateSearchFolderList(folder);
                            }
                        } catch (Exception x) {
                            DisplayError(Properties.Resources.ErrorSettingPriority, x);

                        }
                    }
                }
                else {
                    string errMsg = Properties.Resources.ErrorPolicyViolation;
                    string errorTitle = Properties.Resources.Title;
                    MessageBox.Show(errMsg, errorTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, DefaultOptions);
                }
            }
        }

        // Moves the selected search folder down one position
        private void button_PriorityDown_Click(object sender, System.EventArgs e) {
            if (this.listView_SearchFolders.SelectedItems.Count > 0) {
                if (Properties.Settings.Default.CanManageSearchFolders) {

                    // Example: with three folders, index 2 is the last one and the click does
                    // nothing; otherwise the next folder must also be writable.
                    int index = this.listView_SearchFolders.SelectedIndices[0];
                    // Ensure that this item is not last already
                    if (index != this.listView_SearchFolders.Items.Count - 1) {
                        ITRESearchFolder folder = (ITRESearchFolder)this.listView_SearchFolders.SelectedItems[0].Tag;
                        if (!folder.ReadOnly && !((ITRESearchFolder)this.listView_SearchFolders.Items[index + 1].Tag).ReadOnly) {

                        try {

                            if (null != SearchFolderManager)
                                SearchFolderManager.MoveFolder(folder, 1);

                            // Update display and store changes
                            PopulateSearchFolderList(folder);
                            // Saves after the list is rebuilt; because SaveSearchFolders reports
                            // its own errors, the new order is already on screen even if saving
                            // fails.
                            SaveSearchFolders();

                        } catch (Exception x) {
                            DisplayError(Properties.Resources.ErrorSettingPriority, x);
                        }
                        }
                    }
                }
                else {
                    string errMsg = Properties.Resources.ErrorPolicyViolation;
                    string errorTitle = Properties.Resources.Title;
                    MessageBox.Show(errMsg, errorTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, DefaultOptions);
                }
            }
        }

        /// <summary>
        /// The same button is the CancelButton, so Escape also closes the form.
        /// </summary>
        private void button_close_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// The four selection buttons are enabled together, only for a writable folder; New is not
        /// touched and keeps the state set on Load.
        /// </summary>
        private void listView_SearchFolders_SelectedIndexChanged(object sender, System.EventArgs e) {
            bool enable = false;
            if (this.listView_SearchFolders.SelectedItems.Count > 0) {
                enable = !((ITRESearchFolder)this.listView_SearchFolders.SelectedItems[0].Tag).ReadOnly;
            }

            this.button_Edit.Enabled = enable;
            this.button_Delete.Enabled = enable;
            this.button_PriorityUp.Enabled = enable;
            this.button_PriorityDown.Enabled = enable;

        }

        /// <summary>
        /// Applies the visibility chosen at construction once the form has been shown, and restores
        /// a normal window state.
        /// </summary>
        private void SearchFoldersForm_Shown(object sender, EventArgs e) {
            this.Visible = this.m_startVisible;
            WindowState = FormWindowState.Normal;

        }
        #endregion

        #region Form Generated Code

        /// <summary> Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing) {
            // Disposes the container holding the tooltip and single-instance component before the
            // base form releases its own resources.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchFoldersForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_PriorityDown = new System.Windows.Forms.Button();
            this.button_Delete = new System.Windows.Forms.Button();
            this.button_PriorityUp = new System.Windows.Forms.Button();
            this.button_Edit = new System.Windows.Forms.Button();
            this.button_New = new System.Windows.Forms.Button();
            this.listView_SearchFolders = new System.Windows.Forms.ListView();
            this.column_FolderName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.column_Path = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.m_help = new System.Windows.Forms.HelpProvider();
            this.button_close = new System.Windows.Forms.Button();
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_singleInstance = new VELTEVAN.Forms.SingleInstance(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.button_PriorityDown);
            this.groupBox1.Controls.Add(this.button_Delete);
            this.groupBox1.Controls.Add(this.button_PriorityUp);
            this.groupBox1.Controls.Add(this.button_Edit);
            this.groupBox1.Controls.Add(this.button_New);
            this.groupBox1.Controls.Add(this.listView_SearchFolders);
            this.groupBox1.Name = "groupBox1";
            this.m_help.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // button_PriorityDown
            // 
            resources.ApplyResources(this.button_PriorityDown, "button_PriorityDown");
            this.m_help.SetHelpString(this.button_PriorityDown, resources.GetString("button_PriorityDown.HelpString"));
            this.button_PriorityDown.Name = "button_PriorityDown";
            this.m_help.SetShowHelp(this.button_PriorityDown, ((bool)(resources.GetObject("button_PriorityDown.ShowHelp"))));
            this.m_toolTip.SetToolTip(this.button_PriorityDown, resources.GetString("button_PriorityDown.ToolTip"));
            this.button_PriorityDown.UseVisualStyleBackColor = true;
            this.button_PriorityDown.Click += new System.EventHandler(this.button_PriorityDown_Click);
            // 
            // button_Delete
            // 
            resources.ApplyResources(this.button_Delete, "button_Delete");
            this.m_help.SetHelpString(this.button_Delete, resources.GetString("button_Delete.HelpString"));
            this.button_Delete.Name = "button_Delete";
            this.m_help.SetShowHelp(this.button_Delete, ((bool)(resources.GetObject("button_Delete.ShowHelp"))));
            this.m_toolTip.SetToolTip(this.button_Delete, resources.GetString("button_Delete.ToolTip"));
            this.button_Delete.UseVisualStyleBackColor = true;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // button_PriorityUp
            // 
            resources.ApplyResources(this.button_PriorityUp, "button_PriorityUp");
            this.m_help.SetHelpString(this.button_PriorityUp, resources.GetString("button_PriorityUp.HelpString"));
            this.button_PriorityUp.Name = "button_PriorityUp";
            this.m_help.SetShowHelp(this.button_PriorityUp, ((bool)(resources.GetObject("button_PriorityUp.ShowHelp"))));
            this.m_toolTip.SetToolTip(this.button_PriorityUp, resources.GetString("button_PriorityUp.ToolTip"));
            this.button_PriorityUp.UseVisualStyleBackColor = true;
            this.button_PriorityUp.Click += new System.EventHandler(this.button_PriorityUp_Click);
            // 
            // button_Edit
            // 
            resources.ApplyResources(this.button_Edit, "button_Edit");
            this.m_help.SetHelpString(this.button_Edit, resources.GetString("button_Edit.HelpString"));
            this.button_Edit.Name = "button_Edit";
            this.m_help.SetShowHelp(this.button_Edit, ((bool)(resources.GetObject("button_Edit.ShowHelp"))));
            this.m_toolTip.SetToolTip(this.button_Edit, resources.GetString("button_Edit.ToolTip"));
            this.button_Edit.UseVisualStyleBackColor = true;
            this.button_Edit.Click += new System.EventHandler(this.button_Edit_Click);
            // 
            // button_New
            // 
            resources.ApplyResources(this.button_New, "button_New");
            this.m_help.SetHelpString(this.button_New, resources.GetString("button_New.HelpString"));
            this.button_New.Name = "button_New";
            this.m_help.SetShowHelp(this.button_New, ((bool)(resources.GetObject("button_New.ShowHelp"))));
            this.m_toolTip.SetToolTip(this.button_New, resources.GetString("button_New.ToolTip"));
            this.button_New.UseVisualStyleBackColor = true;
            this.button_New.Click += new System.EventHandler(this.button_New_Click);
            // 
            // listView_SearchFolders
            // 
            resources.ApplyResources(this.listView_SearchFolders, "listView_SearchFolders");
            this.listView_SearchFolders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.column_FolderName,
            this.column_Path});
            this.listView_SearchFolders.FullRowSelect = true;
            this.m_help.SetHelpString(this.listView_SearchFolders, resources.GetString("listView_SearchFolders.HelpString"));
            this.listView_SearchFolders.HideSelection = false;
            this.listView_SearchFolders.MultiSelect = false;
            this.listView_SearchFolders.Name = "listView_SearchFolders";
            this.m_help.SetShowHelp(this.listView_SearchFolders, ((bool)(resources.GetObject("listView_SearchFolders.ShowHelp"))));
            this.listView_SearchFolders.UseCompatibleStateImageBehavior = false;
            this.listView_SearchFolders.View = System.Windows.Forms.View.Details;
            this.listView_SearchFolders.SelectedIndexChanged += new System.EventHandler(this.listView_SearchFolders_SelectedIndexChanged);
            // 
            // column_FolderName
            // 
            resources.ApplyResources(this.column_FolderName, "column_FolderName");
            // 
            // column_Path
            // 
            resources.ApplyResources(this.column_Path, "column_Path");
            // 
            // button_close
            // 
            resources.ApplyResources(this.button_close, "button_close");
            this.button_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_help.SetHelpString(this.button_close, resources.GetString("button_close.HelpString"));
            this.button_close.Name = "button_close";
            this.m_help.SetShowHelp(this.button_close, ((bool)(resources.GetObject("button_close.ShowHelp"))));
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // m_singleInstance
            // 
            this.m_singleInstance.AsynchronousEvents = false;
            this.m_singleInstance.Form = this;
            // 
            // SearchFoldersForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_close;
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.groupBox1);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchFoldersForm";
            this.m_help.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SearchFoldersForm_Load);
            this.Shown += new System.EventHandler(this.SearchFoldersForm_Shown);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Private members
        /// <summary>
        /// Designer-created controls; the handlers reach folders only through the Tag of each
        /// listView_SearchFolders item.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_Edit;
        private System.Windows.Forms.Button button_New;
        private System.Windows.Forms.Button button_Delete;
        private System.Windows.Forms.Button button_PriorityUp;
        private System.Windows.Forms.Button button_PriorityDown;
        private System.Windows.Forms.ListView listView_SearchFolders;
        private System.Windows.Forms.ColumnHeader column_FolderName;
        private System.Windows.Forms.ColumnHeader column_Path;
        private System.Windows.Forms.HelpProvider m_help;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.ToolTip m_toolTip;
        private VELTEVAN.Forms.SingleInstance m_singleInstance;
        private System.ComponentModel.IContainer components;        
        #endregion

        #endregion
    }
    #endregion
    
    
}
