/*
 * Shows the notes of a QuickNotes store in a three-column list (label, shortcut key, command text)
 * and lets the user find, run, add, edit, delete and export them. Assigning the QuickNotes
 * property disables the previous store, enables the new one and fills the list through
 * RefreshList, and each trip through the add/edit dialog ends with another refresh. Column widths
 * are restored from the application settings on load. After that, CheckUpdateColumnWidths keeps
 * their total equal to the list's client width and stores them back after every check, while the
 * m_bColumnsAdjusting flag keeps the width events this raises from re-entering. The form registers
 * itself as an application message filter on load and again each time it is shown, so Tab,
 * Shift+Tab, Escape and F1 are handled before any control sees them while focus is inside the
 * form. A user close of a modeless form only hides it, so the same instance can be shown again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

using VELTEVAN.Error;
using VELTEVAN.Forms;

namespace VELTEVAN.QNotes
{
    /// <summary>
    /// Window listing the quick notes and their shortcut keys.
    /// </summary>
    public class QuickNotesForm : System.Windows.Forms.Form
        , System.Windows.Forms.IMessageFilter
    {
        // Member variables
        QuickNotes              m_QN;

        ///<summary>Message shown when a read-only user edits/modifies quick notes</summary>
        string m_readOnlyMessage;

        /// <summary>
        /// Options passed to every message box this form shows. As a static field it is shared by
        /// all instances and stays at the enum's zero value unless other code assigns it.
        /// </summary>
        internal static MessageBoxOptions DefaultOptions;

        #region Item list column widths
            /// <summary>
            /// Set while this form changes column widths itself, so the ColumnWidthChanged and
            /// resize events raised by those changes return at once instead of re-entering the
            /// width check.
            /// </summary>
            bool    m_bColumnsAdjusting = false;
            /// <summary>
            /// False until LoadQuickNotesColumnSettings has run. Until then CheckUpdateColumnWidths
            /// does nothing, so layout events before loading cannot overwrite the stored widths
            /// with the designer widths.
            /// </summary>
            bool    m_bColumnWidthsInitialised  = false;
        #endregion

        #region Construction
            public QuickNotesForm()
            {
                // Builds the controls and wires the event handlers. The column widths are restored
                // later, in the Load handler.
                InitializeComponent();

                // Starts as the resource text and can be replaced through ReadOnlyMessage before
                // the user tries to change a read-only store.
                m_readOnlyMessage = VELTEVAN.QNotes.Properties.Resources.MessageReadOnlyModified;
            }

            /// <summary>
            /// The finalizer persists the settings when the form is collected undisposed, not
            /// when it is hidden. It touches no control, as those belong to the form's thread:
            /// the column widths are already in the settings, stored on every width check.
            /// </summary>
            ~QuickNotesForm()
            {
                // Store the current settings
                VELTEVAN.QNotes.Properties.Settings.Default.Save();
            }

        #endregion

        // Properties

        ///<summary>QuickNotes object to use for Quick Note storage</summary>
        public QuickNotes QuickNotes
        {
            get { return m_QN; } 
            set
            {
                // A null value is ignored, and the current store and list stay as they were.
                if (value != null)
                {
                    if (m_QN != null)
                    {
                        // The replaced store is disabled before the swap and the new one is then
                        // enabled.
                        m_QN.Enabled = false;
                    }
                    m_QN = value;
                    m_QN.Enabled = true;

                    // Without a template name the group box keeps its caption from the resources.
                    if (m_QN.TemplateName != null && m_QN.TemplateName.Length > 0)
                    {
                        m_groupBoxTemplate.Text = m_QN.TemplateName;
                    }

                    // Rebuilds the list at once so it shows the new store's notes.
                    RefreshList();
                }
            }
        }

        /// <summary>
        /// Message shown when a read-only user edits/modifies quick notes
        /// </summary>
        public string ReadOnlyMessage
        {
            get { return m_readOnlyMessage; }
            set { m_readOnlyMessage = value; }
        }

        // Public methods
        #region List refreshing
            public void    RefreshList()
            {
                // The list is cleared first. If enumerating the store throws, the empty catch
                // leaves the list partly filled and the button states unchanged.
                m_listEntries.Items.Clear();

                try
                {
                    // Add the current list of notes
                    foreach (KeyValuePair<Keys, QuickNote> entry in m_QN)
                    {
                        ListViewItem item    = new ListViewItem(entry.Value.Label);

                        // A note is listed only when FilterKeyString turns its key into non-empty
                        // text, so notes whose key filters to nothing stay hidden.
                        string strKey       = m_QN.FilterKeyString(entry.Key.ToString());

                        if (strKey.Length > 0)
                        {
                            // Sub-item order is fixed: index 1 holds the shortcut text and index 2
                            // the command. The run, edit, delete and export handlers read them at
                            // those indices.
                            item.SubItems.Add(strKey);
                            item.SubItems.Add(entry.Value.Commands);
                            m_listEntries.Items.Add(item);
                        }
                    }

                    // Delete works on any selection, Edit needs exactly one item, and Export needs
                    // a non-empty list. Nothing is selected right after the rebuild, so Delete and
                    // Edit end up disabled here.
                    m_btnDelete.Enabled = m_listEntries.SelectedItems.Count >= 1;
                    m_btnEdit.Enabled = m_listEntries.SelectedItems.Count == 1;
                    m_btnExport.Enabled = m_listEntries.Items.Count > 0;
                }
                catch (System.Exception)
                {
                }
            }
        #endregion

        #region Quick note creation
            /// <summary>
            /// Opens the add dialog with the given text as the command, an empty label and no key.
            /// </summary>
            public void    CreateQuickNote(string quickNote)
            {
                ShowAddDialog(string.Empty, quickNote, System.Windows.Forms.Keys.None);
            }

            /// <summary>
            /// Does nothing without a store. The dialog is modal and top-most, and the list is
            /// refreshed after it closes whether or not a note was saved.
            /// </summary>
            private void ShowAddDialog(string label, string command, Keys key)
            {
                if (m_QN != null)
                {
                    QuickNotesAddForm addForm = new QuickNotesAddForm(m_QN, label, command, key, this);
                    addForm.TopMost = true;
                    addForm.ShowDialog();

                    RefreshList();
                }
            }
        #endregion

        #region Tooltips
            /// <summary>
            /// Finds the first note whose label equals the hovered item's text and builds a
            /// three-line tooltip, one line per column, each starting with that column's title in
            /// capitals and a colon. For a note labelled Sign with key F5, the first two lines end
            /// in Sign and F5.
            /// </summary>
            private void ShowTooltip(string strItemLabel)
            {
                string label        = "";
                string key          = "";
                string command      = "";

                try
                {
                    foreach (KeyValuePair<Keys, QuickNote> entry in m_QN)
                        if (strItemLabel != null && strItemLabel == entry.Value.Label)
                        {
                            label   = entry.Value.Label;
                            key     = m_QN.FilterKeyString(entry.Key.ToString());
                            command = entry.Value.Commands;
                            break;
                        }

                        // The tooltip is set only when label, key and command were all found and
                        // non-empty, so a note with an empty command keeps whatever tooltip the
                        // list already had.
                        if (label != null && key != null && command != null && label != "" && key != "" && command != "")
                        {
                            string  strTooltip          = string.Format("{3}: {0}\r\n{4}: {1}\r\n{5}: {2}", 
                                label, 
                                key, 
                                command,
                                m_listEntries.Columns[0].Text.ToUpper(), 
                                m_listEntries.Columns[1].Text.ToUpper(), 
                                m_listEntries.Columns[2].Text.ToUpper());

                            // Repeated MouseMove events over the same item produce the same text,
                            // and this check keeps them from resetting the tooltip each time.
                            if (m_tooltip.GetToolTip(m_listEntries) != strTooltip)
                            {
                                m_tooltip.AutomaticDelay         = 1000;
                                m_tooltip.ReshowDelay            = 1000;
                                m_tooltip.InitialDelay           = 1000;
                                m_tooltip.IsBalloon              = false;
                                m_tooltip.UseAnimation           = false;
                                m_tooltip.UseFading              = false;

                                m_tooltip.SetToolTip(m_listEntries, strTooltip);
                                m_tooltip.Hide(m_listEntries);
                            }
                        }
                }
                catch (System.Exception) 
                { 
                }
        
                System.Console.WriteLine("");
            }

            private void ClearTooltip()
            {
                // An empty string removes the list's tooltip, including the resource tooltip set
                // in InitializeComponent.
                m_tooltip.SetToolTip(m_listEntries, "");
            }
        #endregion

        #region Column width settings

        /// <summary>
        /// Initialises the column settings, if they haven't been initialised yet.
        /// </summary>
        private void InitialiseColumnSettings()
        {
            // Initialise the size of the columns in the Item Finder
            if (m_bColumnWidthsInitialised == false)
            {
                // Restore the column widths from the store
                LoadQuickNotesColumnSettings();
            }
        }
        

        /// <summary>
        /// Loads the quick note column width settings.
        /// </summary>
        private void LoadQuickNotesColumnSettings()
        {
            // Holds the stored widths as one comma-separated string in column order, as written by
            // SaveQuickNotesColumnSettings.
            string  strColSettings = VELTEVAN.QNotes.Properties.Settings.Default.ColumnWidths;
            // With no stored string the columns keep their designer widths. The flag is still set
            // and the width check below still runs.
            if (strColSettings != null && strColSettings != "")
            {
                // strTemp is consumed from the front one character at a time as each value is
                // read.
                string strTemp = strColSettings;
                try
                {
                    string  strColWidth = "";

                    // Extract the first column width value
                    int colnum = 0;
                    // Saved widths look like "120, 80, 200". NumberStyles.Integer accepts the
                    // leading space left after each comma, so " 80" parses as 80.
                    while (strTemp != "" && strTemp[0] != ',')
                    {
                        strColWidth += strTemp[0];
                        if (strTemp.Length > 1)
                            strTemp = strTemp.Substring(1);
                        else
                            strTemp = "";
                    }

                    int colWidth = -1;
                    // colWidth stays -1 when there is no first value, and the loop below then
                    // applies no widths.
                    if (strColWidth.Length > 0)
                        colWidth = int.Parse(strColWidth, System.Globalization.NumberStyles.Integer);

                    // Check we are not currently adjusting automatically
                    if (m_bColumnsAdjusting == false)
                    {
                        // Prevent other column adjustments during out window resizing
                        m_bColumnsAdjusting = true;

                        // Iterate each column and set it to the correct size
                        while (colWidth >= 0 && colnum < m_listEntries.Columns.Count)
                        {
                            // For "120, 80, 200" on three columns, column 0 gets 120, the next
                            // pass reads " 80" for column 1, then " 200" for column 2, and an
                            // empty read then gives -1 and ends the loop. Extra stored values are
                            // ignored, and missing ones leave the remaining columns unchanged. The
                            // ColumnWidthChanged events raised here return early because the
                            // adjusting flag is set.
                            m_listEntries.Columns[colnum++].Width = colWidth;

                            // Extract the next column width value
                            strColWidth = "";

                            // Skip any comma
                            if (strTemp.Length > 1 && strTemp[0] == ',')
                                strTemp = strTemp.Substring(1);

                            while (strTemp != "" && strTemp[0] != ',')
                            {
                                strColWidth += strTemp[0];
                                if (strTemp.Length > 1)
                                    strTemp = strTemp.Substring(1);
                                else
                                    strTemp = "";
                            }

                            // Skip trailing comma
                            if (strTemp.Length > 1 && strTemp[0] == ',')
                                strTemp = strTemp.Substring(1);

                            // Ends the loop when no more values remain.
                            colWidth = (strColWidth != "") ? int.Parse(strColWidth, System.Globalization.NumberStyles.Integer) : -1;
                        }
                        
                        // Allow column adjustments
                        m_bColumnsAdjusting = false;
                    }
                }
                catch (System.Exception excpt)
                {
                    // A value that int.Parse rejects stops the restore at that column and is
                    // logged as a warning. Widths already applied stay in place.
                    VELTEVAN.Error.Diagnostics.AppTrace.Warning("Error restoring column widths: {0}", excpt);
                }
            }

            // Mark the column widths as having been initialised (at least once)
            m_bColumnWidthsInitialised = true;

            // Update the column settings
            CheckUpdateColumnWidths(-2);
        }


        /// <summary>
        /// Saves the quick note column width settings.
        /// </summary>
        private void SaveQuickNotesColumnSettings()
        {
            // Three columns of widths 120, 80 and 200 are written as "120, 80, 200", the format
            // the loader reads back. This only sets the in-memory setting; Settings.Default.Save
            // in Dispose or the finalizer writes it out.
            string strColWidth = "";
            for (int colnum=0; colnum < m_listEntries.Columns.Count; colnum++)
            {
                if (strColWidth != "")
                    strColWidth += ", ";

                strColWidth += string.Format("{0}", m_listEntries.Columns[colnum].Width);
            }

            VELTEVAN.QNotes.Properties.Settings.Default.ColumnWidths = strColWidth;
        }

        /// <summary>
        /// Checks that the total columns widths equal exactly the total client width, and adjusts the 
        /// columns as needed.
        /// </summary>
        /// <param name="iColIndexChanged">The column index that has changed.</param>
        private void CheckUpdateColumnWidths(int iColIndexChanged)
        {
            // Check we are not currently adjusting automatically, and if we already have adjusted column settings
            if (m_bColumnsAdjusting == false && m_bColumnWidthsInitialised == true)
            {
                // Prevent other column adjustments during out window resizing
                m_bColumnsAdjusting = true;

                // iColIndexChanged is -2 after loading, -1 after a resize, or the index of the
                // column the user dragged.
                try
                {
                    // A negative client width counts as 0, so the shrink below can take every
                    // column down to zero.
                    int nClientWidth    = System.Math.Max(m_listEntries.ClientSize.Width, 0);

                    // Work out total list width
                    int nListWidth      = 0;
                    foreach (ColumnHeader colHeader in m_listEntries.Columns)
                        nListWidth      += colHeader.Width;

                    // Do we need to shrink?
                    if (nListWidth > nClientWidth)
                    {
                        // Excess width is taken from the last column first, each column giving up
                        // at most its own width, then from the one before it. With client 300 and
                        // widths 120, 80, 200 (total 400), the 100 excess comes entirely from the
                        // last column, giving 120, 80, 100.
                        int nDelta              = nListWidth - nClientWidth;
                        int nCol                = m_listEntries.Columns.Count - 1;

                        while (nCol >= 0 && nDelta > 0)
                        {
                            ColumnHeader colHdr1    = m_listEntries.Columns[nCol];
                            int                 nColDelta   = System.Math.Min(System.Math.Max(0, nDelta), colHdr1.Width);

                            nDelta                      -= nColDelta;
                            colHdr1.Width               -= nColDelta;

                            nCol--;
                        }
                    }

                    // Do we need to grow?
                    else if (nListWidth < nClientWidth)
                    {
                        // With -2 the whole gap goes to the last column. Otherwise, columns
                        // narrower than 10 pixels other than the dragged one are widened first,
                        // working back from the last column, and whatever remains of the gap goes
                        // to the last column. After a resize (-1) with client 400 and widths 120,
                        // 0, 200, the gap is 80 and column 1 gets all of it, giving 120, 80, 200.
                        int nDelta              = nClientWidth - nListWidth;

                        // If column change, increased a column that isn't the changed one, first
                        if (iColIndexChanged != -2)
                        {
                            int nCol                = m_listEntries.Columns.Count - 1;
                            while (nCol >= 0 && nDelta > 0)
                            {
                                if (nCol != iColIndexChanged)
                                {
                                    ColumnHeader colHdr2    = m_listEntries.Columns[nCol];
                                    int nColDelta   = System.Math.Max(10, nDelta);

                                    // Only columns under 10 pixels wide, such as one of width 0,
                                    // are widened here; the others keep their width.
                                    if (colHdr2.Width < 10)
                                    {
                                        colHdr2.Width   += nColDelta;
                                        nDelta          -= nColDelta;
                                    }
                                }

                                nCol--;
                            }
                        }

                        // Increase last column
                        m_listEntries.Columns[m_listEntries.Columns.Count-1].Width += nDelta;
                    }
                }
                catch (System.Exception excpt)
                {
                    // A failure is logged as a warning, and the widths are still saved and the
                    // flag is still cleared.
                    VELTEVAN.Error.Diagnostics.AppTrace.Warning("Error updating column widths: {0}", excpt);
                }

                // Widths are stored after every check, even when nothing changed, so the setting
                // follows the list's current widths.
                SaveQuickNotesColumnSettings();

                // Allow column adjustments
                m_bColumnsAdjusting = false;
            }
        }

        #endregion

        #region Focus
            /// <summary>
            /// Hands the focus back to the owner or parent of a modeless form.
            /// </summary>
            private void GiveFocusToParent()
            {
                // Modal forms are left alone. For a modeless form, the owner window is activated
                // if there is one, otherwise the parent control gets focus, and with neither
                // nothing happens.
                if (! this.Modal)
                {
                    if (Owner != null)
                        Owner.Activate();
                    else if (this.Parent != null)
                        this.Parent.Focus();
                }
            }
        #endregion

        #region Mnemonics
            /// <summary>
            /// Strips every '&amp;' from the text of the form's direct child buttons and labels and
            /// keeps the full text in Tag for ShowMnemonics. Only top-level controls are visited,
            /// so the Add, Edit and Delete buttons inside the group box keep their text.
            /// </summary>
            private void HideMnemonics()
            {
                foreach (Control control in this.Controls)
                {
                    ButtonBase button = control as ButtonBase;
                    if (button != null)
                    {
                        button.Tag = button.Text;

                        // Every ampersand is removed, including both halves of a doubled "&&". For
                        // example, "&Close" becomes "Close".
                        int index = -1;
                        while ((index = button.Text.IndexOf('&')) >= 0)
                            button.Text = button.Text.Remove(index, 1);
                    }
                    else
                    {
                        Label label = control as Label;
                        if (label != null)
                        {
                            label.Tag = label.Text;

                            int index = -1;
                            while ((index = label.Text.IndexOf('&')) >= 0)
                                label.Text = label.Text.Remove(index, 1);
                        }
                    }
                }
            }

            /// <summary>
            /// Puts back the texts that HideMnemonics saved in Tag. A button or label whose Tag was
            /// never set this way would get its text from that unset Tag.
            /// </summary>
            private void ShowMnemonics()
            {
                foreach (Control control in this.Controls)
                {
                    ButtonBase button = control as ButtonBase;
                    if (button != null)
                    {
                        button.Text = (string)button.Tag;
                    }
                    else
                    {
                        Label label = control as Label;
                        if (label != null)
                            label.Text = (string)label.Tag;
                    }
                }
            }
        #endregion

        // Event handlers
        private void QuickNotesForm_Load(object sender, System.EventArgs e)
        {
            // Column widths are restored here, and only from this point on do the width checks
            // run.
            InitialiseColumnSettings();

            // From here on PreFilterMessage sees key messages before they are dispatched to any
            // control.
            System.Windows.Forms.Application.AddMessageFilter(this);
        }

        private void QuickNotesForm_VisibleChanged(object sender, System.EventArgs e)
        {
            // Shown again after the close button removed the filter: it is added back, once
            if (this.Visible)
            {
                System.Windows.Forms.Application.RemoveMessageFilter(this);
                System.Windows.Forms.Application.AddMessageFilter(this);
            }
        }

        #region Resize and move handling
            /// <summary>
            /// Handle the client size being changed.
            /// </summary>
            private void QuickNotesForm_OnClientSizeChanged(object sender, System.EventArgs e)
            {
                // -1 marks a resize, so any narrow column may receive the extra space.
                if (m_bColumnWidthsInitialised == true)
                    CheckUpdateColumnWidths(-1);

                // Force a repaint of the columns
                if (m_bColumnsAdjusting == false && m_bColumnWidthsInitialised == true)
                {
                    // The flag stops the two one-pixel width changes from running
                    // CheckUpdateColumnWidths.
                    m_bColumnsAdjusting = true;
                    int column = m_listEntries.Columns.Count-1;
                    // Searches for the rightmost column with a non-zero width. The loop stops at
                    // column 0, so if every column has zero width, the check below skips the
                    // nudge.
                    while (column > 0 && m_listEntries.Columns[column].Width == 0)
                        column--;

                    if (m_listEntries.Columns[column].Width > 0)
                    {
                        m_listEntries.Columns[column].Width--;
                        m_listEntries.Columns[column].Width++;
                    }
                    m_bColumnsAdjusting = false;
                } 
            }
        #endregion

        #region FormClosing
            /// <summary>
            /// Handle the form closing.
            /// </summary>
            private void QuickNotesForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
            {
                // A user close of a modeless window is cancelled and turned into Hide, so the same
                // instance and its list survive. Closes for other reasons, or of a modal dialog,
                // go ahead. The message filter stays registered, but PreFilterMessage ignores keys
                // while the form lacks focus.
                if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing && (! this.Modal))
                {
                    e.Cancel = true;

                    this.Hide();
                }
            }
        #endregion

        #region m_textBoxFind
            /// <summary>
            /// Selects the first item, in the list's current order, whose label starts with the
            /// typed text (ignoring case) and scrolls it to the top, after clearing any other
            /// selection. With an empty box every label matches, so the first item is selected.
            /// </summary>
            private void m_textBoxFind_TextChanged(object sender, System.EventArgs e)
            {
                m_listEntries.SelectedIndices.Clear();

                foreach (ListViewItem item in m_listEntries.Items)
                {
                    // If we find an item which begins with the specified text, select it
                    if (item.Text.StartsWith(m_textBoxFind.Text, true, null))
                    {
                        item.Selected = true;
                        m_listEntries.TopItem = item;
                        break;
                    }
                }
            }

            /// <summary>
            /// Enter in the find box runs the selected note in the same way as Enter in the list,
            /// by forwarding the same event data.
            /// </summary>
            private void m_textBoxFind_KeyDown(object sender, KeyEventArgs e)
            {
                if (e.KeyData == System.Windows.Forms.Keys.Enter)
                {
                    m_listEntries_KeyDown(sender, e);
                }
            }
        #endregion

        #region m_listEntries
            private void m_listEntries_DoubleClick(object sender, System.EventArgs e)
            {
                // If the user double clicked on a list item, notify that we want to execute the associated command
                if (m_listEntries.SelectedItems.Count == 1 && m_listEntries.SelectedItems[0].SubItems.Count >= 1 && m_QN.Enabled)
                {
                    // The note is identified by its shortcut text in sub-item 1 and handed to
                    // ProcessKey, and focus then goes back to the owner. Unlike the Enter handler,
                    // this path also requires the store to be enabled.
                    m_QN.ProcessKey(m_listEntries.SelectedItems[0].SubItems[1].Text);
                    GiveFocusToParent();
                }
            }

            /// <summary>
            /// Keeps Delete and Edit in step with the selection, using the same rules as
            /// RefreshList.
            /// </summary>
            private void m_listEntries_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
            {
                m_btnDelete.Enabled = m_listEntries.SelectedItems.Count >= 1;
                m_btnEdit.Enabled = m_listEntries.SelectedItems.Count == 1;
            }

            private void m_listEntries_SizeChanged(object sender, System.EventArgs e)
            {
                // -1 marks a list resize, so no column is excluded from widening.
                CheckUpdateColumnWidths(-1);
            }

            private void m_listEntries_ColumnWidthChanged(object sender, System.Windows.Forms.ColumnWidthChangedEventArgs e)
            {
                // Passing the dragged column's index keeps it from being one of the narrow columns
                // widened to fill a gap.
                CheckUpdateColumnWidths(e.ColumnIndex);
            }

            /// <summary>
            /// Handle the user clicking on a column title. 
            /// </summary>
            /// <param name="sender">Object that caused the event.</param>
            /// <param name="e">A <see cref="ColumnClickEventArgs"/> object.</param>
            private void m_listEntries_OnColumnClick(object sender, ColumnClickEventArgs e)
            {
                // Clicking the column that is already sorted on flips the direction. Any other
                // column, or a sorter of another type, starts ascending. Assigning a new sorter
                // makes the list re-sort.
                ListViewItemComparer    pCompare     =   m_listEntries.ListViewItemSorter as ListViewItemComparer;
                bool    bAscending  =   true;

                // If the column sort comparer is valid, check if the user wants to reverse the current sort
                if (pCompare != null && pCompare.Column == e.Column)
                    bAscending = !pCompare.Ascending;

                // Set the list view sorter to sort by the column that the user clicked on
                m_listEntries.ListViewItemSorter = new ListViewItemComparer(e.Column, bAscending);
            }

            /// <summary>
            /// Handle the user pressing a key on the list view.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void m_listEntries_KeyDown(object sender, KeyEventArgs e)
            {
                // Only Enter is marked handled; other keys go on to the list's default handling.
                if (e.KeyData == System.Windows.Forms.Keys.Enter)
                {
                    e.Handled = true;

                    if (m_listEntries.SelectedItems.Count == 1 && m_listEntries.SelectedItems[0].SubItems.Count >= 1)
                    {
                        m_QN.ProcessKey(m_listEntries.SelectedItems[0].SubItems[1].Text);
                        GiveFocusToParent();
                    }
                }
                else
                    e.Handled = false;
            }

            /// <summary>
            /// The tooltip follows the item under the pointer and is cleared over empty space.
            /// </summary>
            private void m_listEntries_MouseMove(object sender, MouseEventArgs e)
            {
                ListViewItem item = m_listEntries.GetItemAt(e.X, e.Y);

                if (item != null)
                    ShowTooltip(item.Text);
            
                if (item == null)
                    ClearTooltip();
            }

            private void m_listEntries_MouseLeave(object sender, System.EventArgs e)
            {
                ClearTooltip();
            }
        #endregion

        #region m_btnClose
            /// <summary>
            /// Runs for the Close button and, through PerformClick, for Escape. A modal instance
            /// does nothing here, because the button's Cancel DialogResult closes the dialog.
            /// </summary>
            private void m_btnClose_Click(object sender, System.EventArgs e)
            {
                if (! this.Modal)
                {
                    GiveFocusToParent();
                    Hide();
                    // The filter is added back by the VisibleChanged handler when the form is
                    // shown again.
                    System.Windows.Forms.Application.RemoveMessageFilter(this);
                }
            }
        #endregion

        #region m_btnAdd
            private void m_btnAdd_Click(object sender, System.EventArgs e)
            {
                // A read-only store gets the error box instead of the dialog. A null store falls
                // through to ShowAddDialog, which does nothing without one.
                if (m_QN != null && m_QN.ReadOnly)
                    MessageBox.Show(m_readOnlyMessage, VELTEVAN.QNotes.Properties.Resources.QNTitle, MessageBoxButtons.OK, 
                        MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, DefaultOptions);
                else
                    ShowAddDialog("", "", Keys.None);
            }
        #endregion

        #region m_btnEdit
            /// <summary>
            /// The dialog is prefilled with the selected label, the command text from sub-item 2,
            /// and the key parsed back from the shortcut text in sub-item 1.
            /// </summary>
            private void m_btnEdit_Click(object sender, System.EventArgs e)
            {
                if (m_QN.ReadOnly)
                    MessageBox.Show(m_readOnlyMessage, VELTEVAN.QNotes.Properties.Resources.QNTitle, MessageBoxButtons.OK, 
                        MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, DefaultOptions);
                else 
                    if (m_QN != null && m_listEntries.SelectedItems.Count == 1 && m_listEntries.SelectedItems[0].SubItems.Count >= 3)
                        ShowAddDialog(
                            m_listEntries.SelectedItems[0].Text, 
                            m_listEntries.SelectedItems[0].SubItems[2].Text, 
                            m_QN.GetKeyForKeyString(m_listEntries.SelectedItems[0].SubItems[1].Text));
            }
        #endregion

        #region m_btnDelete
            /// <summary>
            /// With one note selected, the single-item prompt is shown; with several, the count is
            /// formatted into the multi-item prompt.
            /// </summary>
            private void m_btnDelete_Click(object sender, System.EventArgs e)
            {
                if (m_QN.ReadOnly)
                    MessageBox.Show(m_readOnlyMessage, VELTEVAN.QNotes.Properties.Resources.QNTitle, MessageBoxButtons.OK, 
                        MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, DefaultOptions);
                else
                {
                    // If we are valid and have a selected item, remove the selected item.
                    if (m_QN != null && m_listEntries.SelectedItems.Count >= 1)
                    {
                        bool    bDelete     = false;

                        // Check if the user really wants to delete the item(s)
                        if (m_listEntries.SelectedItems.Count == 1)
                            bDelete = (MessageBox.Show(
                                VELTEVAN.QNotes.Properties.Resources.PromptQNDelete,
                                VELTEVAN.QNotes.Properties.Resources.QNDeleteTitle,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1,
                                DefaultOptions) == DialogResult.Yes);
                        else
                            bDelete = (MessageBox.Show(
                                string.Format(VELTEVAN.QNotes.Properties.Resources.PromptQNDeleteMany, m_listEntries.SelectedItems.Count),
                                VELTEVAN.QNotes.Properties.Resources.QNDeleteManyTitle,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1,
                                DefaultOptions) == DialogResult.Yes);

                        // Delete the items if the user is sure
                        if (bDelete)
                        {
                            try
                            {
                                foreach (ListViewItem item in m_listEntries.SelectedItems)
                                {
                                    if (item.SubItems.Count >= 1)
                                    {
                                        // Keys are recovered from the listed shortcut text, and an
                                        // item whose text maps to Keys.None is skipped.
                                        Keys    key    =   m_QN.GetKeyForKeyString(item.SubItems[1].Text);

                                        if (key != System.Windows.Forms.Keys.None)
                                            m_QN.Remove(key);
                                    }
                                }

                                // The store is saved once after all removals. If a removal or the
                                // save throws, the remaining selected items are not removed, and
                                // the error is shown under the QuickNotes facility.
                                m_QN.SaveSettings();
                            }
                            catch (System.Exception excpt)
                            {
                                VELTEVAN.Error.Exception.DisplayException(this, 
                                    new VELTEVAN.Error.Exception(MakeHResult.Error(FacilityCode.QuickNotes, 0x03),  
                                    VELTEVAN.QNotes.Properties.Resources.ErrorSavingQuickNotes, excpt));
                            }
                        }

                        // The store's own refresh runs first, even when the user answered No. The
                        // list is rebuilt here only when that call returns false.
                        if (m_QN.RefreshList() == false)
                            RefreshList();
                    }
                }
            }
        #endregion

        #region m_btnExport
            /// <summary>
            /// Builds two clipboard formats from the same notes: HTML, made by running the store's
            /// XML through a stylesheet, and fixed-width plain text, made from the list rows.
            /// </summary>
            private void m_btnExport_Click(object sender, System.EventArgs e)
            {
                string strXmlQuickNotes = m_QN.XmlSerialisedQuickNotes;

                System.Xml.XmlDocument docXml = new XmlDocument();
                // LoadXml and the key loop below run before the try block, so their exceptions are
                // not turned into the export error message.
                docXml.LoadXml(strXmlQuickNotes);

                // Perform any key concatenation
                foreach (XmlNode quicknote in docXml.SelectNodes("/quicknotes/quicknote"))
                {
                    // Each quicknote element needs a key attribute holding the numeric Keys value.
                    // For example, "116" is Keys.F5 and is replaced by FilterKeyString's text for
                    // "F5". Non-numeric or zero values leave the attribute unchanged.
                    string strId    = quicknote.Attributes.GetNamedItem("key").Value;
                    if (strId != string.Empty)
                    {
                        int keyInt      = 0;
                        int.TryParse(strId, out keyInt);

                        Keys    key     = System.Windows.Forms.Keys.None;
                        if (keyInt != 0)
                            key = (System.Windows.Forms.Keys)keyInt;

                        if (key != Keys.None)
                        {
                            strId    = m_QN.FilterKeyString(key.ToString());
                            quicknote.Attributes.GetNamedItem("key").Value = strId;
                        }
                    }
                }

                try
                {
                    XslCompiledTransform exportTransform = new XslCompiledTransform();
                    // The stylesheet always comes from the settings drive root, for example
                    // C:\VELTEVANSettings\VELTEVAN\QuickNotes\QuickNoteStyles.xsl.
                    string strStyleSheet = GetSettingsDrive() + @"VELTEVANSettings\VELTEVAN\QuickNotes\QuickNoteStyles.xsl".Replace('\\', System.IO.Path.DirectorySeparatorChar);
                    // The stylesheet path is built from GetSettingsDrive, which always ends in a
                    // separator, so the relative part can be appended directly.
                    exportTransform.Load(strStyleSheet);
                    StringBuilder strTemp = new StringBuilder();

                    // Writes the HTML into strTemp through an XmlWriter that uses the stylesheet's
                    // output settings.
                    exportTransform.Transform(docXml, System.Xml.XmlWriter.Create(strTemp, exportTransform.OutputSettings));

                    string html = strTemp.ToString();

                    strTemp = new StringBuilder();
                    // The header uses fixed English words rather than the column titles.
                    string titleText = CreatePlainTextLine("Label", "Shortcut", "Text");
                    strTemp.AppendLine(titleText);
                    // Rows follow the list's current sort order and include only the notes shown
                    // in the list.
                    foreach (ListViewItem item in m_listEntries.Items)
                    {
                        if (item.SubItems.Count >= 3)
                        {
                            string lineText = CreatePlainTextLine(item.SubItems[0].Text, item.SubItems[1].Text, item.SubItems[2].Text);
                            strTemp.AppendLine(lineText);
                        }
                    }

                    string text = strTemp.ToString();

                    HtmlFragment.CopyToClipboard(html, null, null, text); // Place to clipboard
                }
                catch (System.Exception excpt)
                {
                    // Failures while loading the stylesheet, transforming or copying to the
                    // clipboard are shown to the user as the export error.
                    VELTEVAN.Error.Exception.DisplayException(this, new VELTEVAN.Error.Exception(MakeHResult.Error(FacilityCode.QuickNotes, 0x02),  
                        VELTEVAN.QNotes.Properties.Resources.ErrorExportingQuickNotes, excpt));
                }
            }

            /// <summary>
            /// Pads the label to 27 characters and the shortcut to 10 so the columns line up in a
            /// fixed-width font. Longer values are not cut and push the rest of the line right.
            /// ("Sign", "F5", "Regards") gives "Sign" plus 23 spaces, "F5" plus 8 spaces, then
            /// "Regards".
            /// </summary>
            private string CreatePlainTextLine(string label, string shortcut, string text)
            {
                label = label.PadRight(27);
                shortcut = shortcut.PadRight(10);

                string strTemp = label + shortcut + text;
                return strTemp;
            }
        #endregion

        #region GetSettingsDrive
            /// <summary>
            /// Retrieves the drive that contains the VELTEVAN settings.
            /// </summary>
            internal static string GetSettingsDrive()
            {
                // Default is same drive as operating system ("/" where the system folder is "")
                string strDrive = System.IO.Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.System) + System.IO.Path.DirectorySeparatorChar);

                // A GlobalSettingsLocation value under HKLM\Software\VELTEVAN replaces the system
                // drive. On Windows only its root is kept, so D:\Shared\Settings gives D:\.
                Microsoft.Win32.RegistryKey rkSoftware 
                    = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\VELTEVAN");
                // Without the key, or without the value, the system drive is kept.
                if (rkSoftware != null)
                {
                    // Look for a shared location first
                    object  objGlobalSettings   = rkSoftware.GetValue("GlobalSettingsLocation");
                    // Without drives (Unix) the location itself stands for the drive
                    if (objGlobalSettings != null)
                        strDrive = System.IO.Path.DirectorySeparatorChar == '\\' ? System.IO.Path.GetPathRoot(objGlobalSettings.ToString()) : objGlobalSettings.ToString();
                }

                // Guarantees a trailing separator. On Unix, a location of /srv/settings becomes
                // /srv/settings/.
                if (! strDrive.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                    strDrive += System.IO.Path.DirectorySeparatorChar;

                return strDrive;
            }
        #endregion

        #region PreFilterMessage
            /// <summary>
            /// Returning true stops the message from being dispatched. Only the four keys below are
            /// swallowed, and only while focus is inside this form.
            /// </summary>
            public bool PreFilterMessage(ref Message m)
            {
                bool    bPreProcessed   = false;
            
                const int WM_KEYDOWN = 0x100;
                const int WM_SYSKEYDOWN = 0x104;

                // WM_KEYDOWN and WM_SYSKEYDOWN are the Win32 key-press messages; WM_SYSKEYDOWN
                // covers keys pressed together with Alt.
                if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
                {
                    // Watch for keys pressed otherwise lost in the dialog handling/shortcut/input management
                    // depths of .NET and current thread.If a key is pressed while your form (or a control on
                    // your form) has focus, the WM_KEYDOWN message for this key is sent directly to the form
                    // without first being processed by IsInputKey or TranslateAccelerator or any other handling.
                    // This occurs regardless of whether the KeyPreview sets to true.
                    bool    bIsQuickNoteForm    = this.ContainsFocus;
                    if (bIsQuickNoteForm)
                    {
                        // WParam carries the virtual key code. Adding the modifiers held at this
                        // moment lets combinations be compared: Tab with Shift down gives Shift |
                        // Tab.
                        Keys    key    =   ((Keys)m.WParam) | Control.ModifierKeys;
                        Trace.WriteLine(string.Format("QuickNotesForm::PreFilterMessage()  KEY  key({0})  mod({1})  comb({2})", 
                            ((Keys)m.WParam).ToString(),
                            Control.ModifierKeys.ToString(),
                            key.ToString()));

                        // Tab moves forward and Shift+Tab moves back through the form's controls,
                        // with ProcessTabKey's argument choosing the direction.
                        if (key == Keys.Tab)
                        {
                            this.ProcessTabKey(true);
                            bPreProcessed   = true;    // Suppress the key processing
                        }
                        else
                        if (key == (Keys.Shift | Keys.Tab))
                        {
                            this.ProcessTabKey(false);
                            bPreProcessed   = true;    // Suppress the key processing
                        }
                        else
                        if (key == Keys.Escape)
                        {
                            // Escape acts like the Close button, so a modeless form hides and a
                            // modal one closes through the button's Cancel result.
                            m_btnClose.PerformClick();
                            bPreProcessed   = true;    // Suppress the key processing
                        }
                        else
                        if (key == Keys.F1)
                        {
                            // F1 is swallowed with no action taken here.
                            bPreProcessed   = true;    // Suppress the key processing
                        }
                    }
                }

                return bPreProcessed;
            }
        #endregion

        #region Dispose
            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                // An explicit Dispose saves the settings here, including the column widths last
                // stored by CheckUpdateColumnWidths.
                if (disposing == true)
                {
                    // Disposing stops the finalizer, which would otherwise store the settings
                    VELTEVAN.QNotes.Properties.Settings.Default.Save();

                    // Disposing the container also disposes the tooltip and the window-state
                    // component created with it.
                    if (components != null)
                        components.Dispose();
                }
                
                base.Dispose(disposing);
            }
        #endregion

        #region Windows Form Designer generated code
            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                this.components     = new System.ComponentModel.Container();
                
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickNotesForm));

                this.m_helpProvider          = new System.Windows.Forms.HelpProvider();
                this.m_btnDelete             = new System.Windows.Forms.Button();
                this.m_btnEdit               = new System.Windows.Forms.Button();
                this.m_btnAdd                = new System.Windows.Forms.Button();
                this.m_listEntries           = new System.Windows.Forms.ListView();
                this.m_columnHeader1         = new System.Windows.Forms.ColumnHeader();
                this.m_columnHeader2         = new System.Windows.Forms.ColumnHeader();
                this.m_columnHeader3         = new System.Windows.Forms.ColumnHeader();
                this.m_lblFind               = new System.Windows.Forms.Label();
                this.m_textBoxFind           = new System.Windows.Forms.TextBox();
                this.m_btnExport             = new System.Windows.Forms.Button();
                this.m_btnClose              = new System.Windows.Forms.Button();
                this.m_groupBoxTemplate      = new System.Windows.Forms.GroupBox();
                this.m_tooltip               = new System.Windows.Forms.ToolTip(this.components);
                this.m_exportFileDialog      = new System.Windows.Forms.SaveFileDialog();
                this.persistWindowState1     = new VELTEVAN.Forms.PersistWindowState(this.components);
                this.m_groupBoxTemplate.SuspendLayout();
                this.SuspendLayout();
                // 
                // m_helpProvider
                // 
                this.m_helpProvider.HelpNamespace = null;
                // 
                // m_btnDelete
                // 
                this.m_btnDelete.AccessibleDescription = null;
                this.m_btnDelete.AccessibleName = null;
                resources.ApplyResources(this.m_btnDelete, "m_btnDelete");
                this.m_btnDelete.BackgroundImage = null;
                this.m_btnDelete.Font = null;
                this.m_helpProvider.SetHelpKeyword(this.m_btnDelete, null);
                this.m_helpProvider.SetHelpNavigator(this.m_btnDelete, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_btnDelete.HelpNavigator"))));
                this.m_helpProvider.SetHelpString(this.m_btnDelete, resources.GetString("m_btnDelete.HelpString"));
                this.m_btnDelete.Name = "m_btnDelete";
                this.m_helpProvider.SetShowHelp(this.m_btnDelete, ((bool)(resources.GetObject("m_btnDelete.ShowHelp"))));
                this.m_tooltip.SetToolTip(this.m_btnDelete, resources.GetString("m_btnDelete.ToolTip"));
                this.m_btnDelete.UseVisualStyleBackColor = true;
                this.m_btnDelete.Click += new System.EventHandler(this.m_btnDelete_Click);
                // 
                // m_btnEdit
                // 
                this.m_btnEdit.AccessibleDescription = null;
                this.m_btnEdit.AccessibleName = null;
                resources.ApplyResources(this.m_btnEdit, "m_btnEdit");
                this.m_btnEdit.BackgroundImage = null;
                this.m_btnEdit.Font = null;
                this.m_helpProvider.SetHelpKeyword(this.m_btnEdit, null);
                this.m_helpProvider.SetHelpNavigator(this.m_btnEdit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_btnEdit.HelpNavigator"))));
                this.m_helpProvider.SetHelpString(this.m_btnEdit, resources.GetString("m_btnEdit.HelpString"));
                this.m_btnEdit.Name = "m_btnEdit";
                this.m_helpProvider.SetShowHelp(this.m_btnEdit, ((bool)(resources.GetObject("m_btnEdit.ShowHelp"))));
                this.m_tooltip.SetToolTip(this.m_btnEdit, resources.GetString("m_btnEdit.ToolTip"));
                this.m_btnEdit.UseVisualStyleBackColor = true;
                this.m_btnEdit.Click += new System.EventHandler(this.m_btnEdit_Click);
                // 
                // m_btnAdd
                // 
                this.m_btnAdd.AccessibleDescription = null;
                this.m_btnAdd.AccessibleName = null;
                resources.ApplyResources(this.m_btnAdd, "m_btnAdd");
                this.m_btnAdd.BackgroundImage = null;
                this.m_btnAdd.Font = null;
                this.m_helpProvider.SetHelpKeyword(this.m_btnAdd, null);
                this.m_helpProvider.SetHelpNavigator(this.m_btnAdd, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_btnAdd.HelpNavigator"))));
                this.m_helpProvider.SetHelpString(this.m_btnAdd, resources.GetString("m_btnAdd.HelpString"));
                this.m_btnAdd.Name = "m_btnAdd";
                this.m_helpProvider.SetShowHelp(this.m_btnAdd, ((bool)(resources.GetObject("m_btnAdd.ShowHelp"))));
                this.m_tooltip.SetToolTip(this.m_btnAdd, resources.GetString("m_btnAdd.ToolTip"));
                this.m_btnAdd.UseVisualStyleBackColor = true;
                this.m_btnAdd.Click += new System.EventHandler(this.m_btnAdd_Click);
                // 
                // m_listEntries
                // 
                this.m_listEntries.AccessibleDescription = null;
                this.m_listEntries.AccessibleName = null;
                resources.ApplyResources(this.m_listEntries, "m_listEntries");
                this.m_listEntries.BackgroundImage = null;
                this.m_listEntries.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                                 this.m_columnHeader1,
                                                                                                 this.m_columnHeader2,
                                                                                                 this.m_columnHeader3});
                this.m_listEntries.Font = null;
                this.m_listEntries.FullRowSelect = true;
                this.m_helpProvider.SetHelpKeyword(this.m_listEntries, null);
                this.m_helpProvider.SetHelpNavigator(this.m_listEntries, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_listEntries.HelpNavigator"))));
                this.m_helpProvider.SetHelpString(this.m_listEntries, resources.GetString("m_listEntries.HelpString"));
                this.m_listEntries.HideSelection = false;
                this.m_listEntries.MultiSelect = true;
                this.m_listEntries.Name = "m_listEntries";
                this.m_helpProvider.SetShowHelp(this.m_listEntries, ((bool)(resources.GetObject("m_listEntries.ShowHelp"))));
                this.m_listEntries.Sorting = System.Windows.Forms.SortOrder.Ascending;
                this.m_tooltip.SetToolTip(this.m_listEntries, resources.GetString("m_listEntries.ToolTip"));
                this.m_listEntries.UseCompatibleStateImageBehavior = false;
                this.m_listEntries.View = System.Windows.Forms.View.Details;
                this.m_listEntries.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.m_listEntries_ColumnWidthChanged);
                this.m_listEntries.SizeChanged += new System.EventHandler(this.m_listEntries_SizeChanged);
                this.m_listEntries.DoubleClick += new System.EventHandler(this.m_listEntries_DoubleClick);
                this.m_listEntries.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_listEntries_OnColumnClick);
                this.m_listEntries.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_listEntries_MouseMove);
                this.m_listEntries.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.m_listEntries_ItemSelectionChanged);
                this.m_listEntries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_listEntries_KeyDown);
                this.m_listEntries.MouseLeave += new System.EventHandler(this.m_listEntries_MouseLeave);
                // 
                // m_columnHeader1
                // 
                resources.ApplyResources(this.m_columnHeader1, "m_columnHeader1");
                // 
                // m_columnHeader2
                // 
                resources.ApplyResources(this.m_columnHeader2, "m_columnHeader2");
                // 
                // m_columnHeader3
                // 
                resources.ApplyResources(this.m_columnHeader3, "m_columnHeader3");
                // 
                // m_lblFind
                // 
                this.m_lblFind.AccessibleDescription = null;
                this.m_lblFind.AccessibleName = null;
                resources.ApplyResources(this.m_lblFind, "m_lblFind");
                this.m_lblFind.Font = null;
                this.m_helpProvider.SetHelpKeyword(this.m_lblFind, null);
                this.m_helpProvider.SetHelpNavigator(this.m_lblFind, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_lblFind.HelpNavigator"))));
                this.m_helpProvider.SetHelpString(this.m_lblFind, resources.GetString("m_lblFind.HelpString"));
                this.m_lblFind.Name = "m_lblFind";
                this.m_helpProvider.SetShowHelp(this.m_lblFind, ((bool)(resources.GetObject("m_lblFind.ShowHelp"))));
                this.m_tooltip.SetToolTip(this.m_lblFind, resources.GetString("m_lblFind.ToolTip"));
                // 
                // m_textBoxFind
                // 
                this.m_textBoxFind.AccessibleDescription = null;
                this.m_textBoxFind.AccessibleName = null;
                resources.ApplyResources(this.m_textBoxFind, "m_textBoxFind");
                this.m_textBoxFind.BackgroundImage = null;
                this.m_textBoxFind.Font = null;
                this.m_helpProvider.SetHelpKeyword(this.m_textBoxFind, null);
                this.m_helpProvider.SetHelpNavigator(this.m_textBoxFind, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_textBoxFind.HelpNavigator"))));
                this.m_helpProvider.SetHelpString(this.m_textBoxFind, resources.GetString("m_textBoxFind.HelpString"));
                this.m_textBoxFind.Name = "m_textBoxFind";
                this.m_helpProvider.SetShowHelp(this.m_textBoxFind, ((bool)(resources.GetObject("m_textBoxFind.ShowHelp"))));
                this.m_tooltip.SetToolTip(this.m_textBoxFind, resources.GetString("m_textBoxFind.ToolTip"));
                this.m_textBoxFind.TextChanged += new System.EventHandler(this.m_textBoxFind_TextChanged);
                this.m_textBoxFind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_textBoxFind_KeyDown);
                // 
                // m_btnExport
                // 
                this.m_btnExport.AccessibleDescription = null;
                this.m_btnExport.AccessibleName = null;
                resources.ApplyResources(this.m_btnExport, "m_btnExport");
                this.m_btnExport.BackgroundImage = null;
                this.m_btnExport.Font = null;
                this.m_helpProvider.SetHelpKeyword(this.m_btnExport, null);
                this.m_helpProvider.SetHelpNavigator(this.m_btnExport, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_btnExport.HelpNavigator"))));
                this.m_helpProvider.SetHelpString(this.m_btnExport, resources.GetString("m_btnExport.HelpString"));
                this.m_btnExport.Name = "m_btnExport";
                this.m_helpProvider.SetShowHelp(this.m_btnExport, ((bool)(resources.GetObject("m_btnExport.ShowHelp"))));
                this.m_tooltip.SetToolTip(this.m_btnExport, resources.GetString("m_btnExport.ToolTip"));
                this.m_btnExport.UseVisualStyleBackColor = true;
                this.m_btnExport.Click += new System.EventHandler(this.m_btnExport_Click);
                // 
                // m_btnClose
                // 
                this.m_btnClose.AccessibleDescription = null;
                this.m_btnClose.AccessibleName = null;
                resources.ApplyResources(this.m_btnClose, "m_btnClose");
                this.m_btnClose.BackgroundImage = null;
                this.m_btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.m_btnClose.Font = null;
                this.m_helpProvider.SetHelpKeyword(this.m_btnClose, null);
                this.m_helpProvider.SetHelpNavigator(this.m_btnClose, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_btnClose.HelpNavigator"))));
                this.m_helpProvider.SetHelpString(this.m_btnClose, resources.GetString("m_btnClose.HelpString"));
                this.m_btnClose.Name = "m_btnClose";
                this.m_helpProvider.SetShowHelp(this.m_btnClose, ((bool)(resources.GetObject("m_btnClose.ShowHelp"))));
                this.m_tooltip.SetToolTip(this.m_btnClose, resources.GetString("m_btnClose.ToolTip"));
                this.m_btnClose.UseVisualStyleBackColor = true;
                this.m_btnClose.Click += new System.EventHandler(this.m_btnClose_Click);
                // 
                // m_groupBoxTemplate
                // 
                this.m_groupBoxTemplate.AccessibleDescription = null;
                this.m_groupBoxTemplate.AccessibleName = null;
                resources.ApplyResources(this.m_groupBoxTemplate, "m_groupBoxTemplate");
                this.m_groupBoxTemplate.BackgroundImage = null;
                this.m_groupBoxTemplate.Controls.Add(this.m_btnDelete);
                this.m_groupBoxTemplate.Controls.Add(this.m_btnEdit);
                this.m_groupBoxTemplate.Controls.Add(this.m_btnAdd);
                this.m_groupBoxTemplate.Controls.Add(this.m_listEntries);
                this.m_groupBoxTemplate.Font = null;
                this.m_helpProvider.SetHelpKeyword(this.m_groupBoxTemplate, null);
                this.m_helpProvider.SetHelpNavigator(this.m_groupBoxTemplate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_groupBoxTemplate.HelpNavigator"))));
                this.m_helpProvider.SetHelpString(this.m_groupBoxTemplate, resources.GetString("m_groupBoxTemplate.HelpString"));
                this.m_groupBoxTemplate.Name = "m_groupBoxTemplate";
                this.m_helpProvider.SetShowHelp(this.m_groupBoxTemplate, ((bool)(resources.GetObject("m_groupBoxTemplate.ShowHelp"))));
                this.m_groupBoxTemplate.TabStop = false;
                this.m_tooltip.SetToolTip(this.m_groupBoxTemplate, resources.GetString("m_groupBoxTemplate.ToolTip"));
                // 
                // m_exportFileDialog
                // 
                this.m_exportFileDialog.DefaultExt = "txt";
                this.m_exportFileDialog.FileName = "QuickNotes.txt";
                resources.ApplyResources(this.m_exportFileDialog, "m_exportFileDialog");
                // 
                // persistWindowState1
                // 
                this.persistWindowState1.AllowSaveMinimized = false;
                this.persistWindowState1.Form = this;
                this.persistWindowState1.RegistryPath = @"Software\VELTEVAN\QuickNotes";
                this.persistWindowState1.SavePosition = true;
                this.persistWindowState1.SaveSize = true;
                this.persistWindowState1.SaveState = true;
                // 
                // QuickNotesForm
                // 
                this.AccessibleDescription = null;
                this.AccessibleName = null;
                resources.ApplyResources(this, "$this");
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.BackColor = System.Drawing.SystemColors.ButtonFace;
                this.BackgroundImage = null;
                this.Controls.Add(this.m_groupBoxTemplate);
                this.Controls.Add(this.m_btnClose);
                this.Controls.Add(this.m_btnExport);
                this.Controls.Add(this.m_textBoxFind);
                this.Controls.Add(this.m_lblFind);
                this.Font = null;
                this.HelpButton = true;
                this.m_helpProvider.SetHelpKeyword(this, null);
                this.m_helpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
                this.m_helpProvider.SetHelpString(this, null);
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "QuickNotesForm";
                this.m_helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
                this.m_tooltip.SetToolTip(this, resources.GetString("$this.ToolTip"));
                this.Load += new System.EventHandler(this.QuickNotesForm_Load);
                this.VisibleChanged += new System.EventHandler(this.QuickNotesForm_VisibleChanged);
                this.ClientSizeChanged += new System.EventHandler(this.QuickNotesForm_OnClientSizeChanged);
                this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QuickNotesForm_FormClosing);
                this.m_groupBoxTemplate.ResumeLayout(false);
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        #endregion

        #region Designer variables
            /// <summary>
            /// Owns the tooltip and the window-state component and is disposed in Dispose.
            /// </summary>
            private System.ComponentModel.IContainer components;
            private System.Windows.Forms.HelpProvider m_helpProvider;
            /// <summary>
            /// Carries the resource tooltips of all controls as well as the hover text that
            /// ShowTooltip puts on the list.
            /// </summary>
            private System.Windows.Forms.ToolTip m_tooltip;
            private System.Windows.Forms.Label m_lblFind;
            private System.Windows.Forms.TextBox m_textBoxFind;
            private System.Windows.Forms.Button m_btnExport;
            private System.Windows.Forms.Button m_btnClose;
            /// <summary>
            /// Holds the list and the Add, Edit and Delete buttons. Its caption shows the store's
            /// template name when one is set.
            /// </summary>
            private System.Windows.Forms.GroupBox m_groupBoxTemplate;
            private System.Windows.Forms.Button m_btnDelete;
            private System.Windows.Forms.Button m_btnEdit;
            private System.Windows.Forms.Button m_btnAdd;
            /// <summary>
            /// Details view with three columns, multi-select and full-row selection. It starts
            /// sorted ascending by label until a column click installs a ListViewItemComparer.
            /// </summary>
            private System.Windows.Forms.ListView m_listEntries;
            private System.Windows.Forms.ColumnHeader m_columnHeader1;
            private System.Windows.Forms.ColumnHeader m_columnHeader2;
            private System.Windows.Forms.ColumnHeader m_columnHeader3;
            private System.Windows.Forms.SaveFileDialog m_exportFileDialog;
            /// <summary>
            /// Set up in InitializeComponent to save position, size and state under the QuickNotes
            /// registry path, with AllowSaveMinimized off.
            /// </summary>
            private VELTEVAN.Forms.PersistWindowState persistWindowState1;
        #endregion
    }
}
