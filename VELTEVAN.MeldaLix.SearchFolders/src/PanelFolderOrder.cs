/*
 * Lists every search folder from the manager and lets the user move the selected one up or down,
 * then writes the resulting order back as priorities. The list is rebuilt each time the panel is
 * shown and emptied when it is hidden. Each item's Tag holds its folder, so the button and
 * validation handlers can read ReadOnly and Priority from it. Read-only folders are grayed, cannot
 * move, and no other folder can be moved past one. Priorities change only when the list raises
 * Validated, so reordering has no effect on the folders until focus leaves the list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace VELTEVAN.MeldaLix.SearchFolders
{
	/// <summary>
	/// Wizard panel for arranging the search order of search folders.
	/// </summary>
	internal class PanelFolderOrder : VELTEVAN.MeldaLix.SearchFolders.PanelUserControl
	{
		private System.ComponentModel.IContainer components=null;
		private System.Windows.Forms.Button button_down;
		private System.Windows.Forms.Button button_up;
		/// <summary>
		/// Every item's Tag must hold an ITRESearchFolder, because the handlers cast it back
		/// without checking.
		/// </summary>
		private System.Windows.Forms.ListView listView_folders;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Label label_instructionsOrder;
		private System.Windows.Forms.HelpProvider m_help;
		
		public PanelFolderOrder(SearchFolderInfo searchFolder, ITRESearchFolderManager mgr)
		{
			InitializeComponent();
			// Create images as bitmaps from embedded resources
			this.button_up.Image = VELTEVAN.MeldaLix.SearchFolders.Properties.Resources.ArrangeSearchFolderUp.ToBitmap();
            this.button_down.Image = VELTEVAN.MeldaLix.SearchFolders.Properties.Resources.ArrangeSearchFolderDown.ToBitmap();
			SelectedSearchFolder = searchFolder;
			SearchFolderManager = mgr;
			// The list is filled when the panel is shown, not here, so it reflects the manager's
			// folders at that moment.
			this.VisibleChanged += new EventHandler(PanelFolderOrder_VisibleChanged);
			IsValid = true;   // not validated, but no changes needed
		}

		#region IPanel implementation
		public override string Title
		{
			get { return VELTEVAN.MeldaLix.SearchFolders.Properties.Resources.SearchFolderWizard_TitleSearchOrder; }
		}

		public SearchFolderInfo SelectedSearchFolder { get; private set; }
		
		public ITRESearchFolderManager SearchFolderManager { get; private set; }
		#endregion IPanel implementation
		#region handlers
		private void PanelFolderOrder_VisibleChanged(object sender, System.EventArgs e)
		{
			// Items are added without clearing first, which relies on the hidden branch having
			// emptied the list.
			if (Visible)
			{
				// Populate the list of search folders ensuring that the selected folder is visible
				if (SearchFolderManager != null)
				{
					foreach (ITRESearchFolder folder in SearchFolderManager.GetSearchFolders())
					{
						ListViewItem item = new ListViewItem(folder.DisplayName);
						item.Tag = folder;
						if (folder.ReadOnly)
						{
							item.ForeColor = Color.Gray; // don't allow users to modify order of system folders
						}
						// This compares references, because == on an interface type is reference
						// equality. SelectedSearchFolder must be non-null, since only the manager
						// is checked for null.
						if (SelectedSearchFolder.Folder == folder)
						{
							item.Selected = true;
							item.Focused = true;
						}
						listView_folders.Items.Add(item);
					}
					// If no folder matched, nothing is selected and the scroll is skipped.
					if (listView_folders.SelectedIndices.Count > 0)
					{
						listView_folders.EnsureVisible(listView_folders.SelectedIndices[0]);
					}
				}
			}
			else
			{
				// Clear the list when hidden so it can load next time.
				listView_folders.Items.Clear();
			}
		}
		#endregion handlers
		private void button_up_Click(object sender, EventArgs e)
		{
			// The list has MultiSelect off, so this is false only when nothing is selected.
			if (listView_folders.SelectedItems.Count == 1)
			{
				ListViewItem item = listView_folders.SelectedItems[0];
				// Don't allow users to move system folders
				if (((ITRESearchFolder)item.Tag).ReadOnly)
				{
					return;
				}
				int index = listView_folders.SelectedIndices[0];
				// For items [A read-only, B, C], selecting C (index 2) moves it to index 1, giving
				// [A, C, B]. Selecting B (index 1) does nothing, because A above it is read-only.
				if ((index > 0) && (!((ITRESearchFolder)listView_folders.Items[index - 1].Tag).ReadOnly))
				{
					listView_folders.Items.Remove(item);
					listView_folders.Items.Insert(index - 1, item);
				}
			}
		}

		private void button_down_Click(object sender, EventArgs e)
		{
			if (listView_folders.SelectedItems.Count == 1)
			{
				ListViewItem item = listView_folders.SelectedItems[0];
				// Don't allow users to move system folders
				if (((ITRESearchFolder)item.Tag).ReadOnly)
				{
					return;
				}
				int index = listView_folders.SelectedIndices[0];
				// The upper bound stops the last item from moving, and a read-only neighbour below
				// blocks the swap.
				if ((index + 1 < listView_folders.Items.Count) && (!((ITRESearchFolder)listView_folders.Items[index + 1].Tag).ReadOnly))
				{
					listView_folders.Items.Remove(item);
					listView_folders.Items.Insert(index + 1, item);
				}
			}
		}

		/// <summary>
		/// Editable folders are numbered one above the last value, and a read-only folder resets
		/// the counter to its own priority. For [A read-only 10, B, C, D read-only 20, E], this
		/// gives B=11, C=12 and E=21.
		/// </summary>
		private void listView_folders_Validated(object sender, System.EventArgs e)
		{
			int priority = 0;
			foreach (ListViewItem item in listView_folders.Items)
			{
				ITRESearchFolder folder = (ITRESearchFolder)item.Tag;
				if (!folder.ReadOnly)
				{
					folder.Priority = ++priority; 
				}
				else
				{
					priority = folder.Priority;
				}
			}
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelFolderOrder));
			this.button_down = new System.Windows.Forms.Button();
			this.button_up = new System.Windows.Forms.Button();
			this.listView_folders = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.label_instructionsOrder = new System.Windows.Forms.Label();
			this.m_help = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// button_down
			// 
			this.m_help.SetHelpString(this.button_down, resources.GetString("button_down.HelpString"));
			resources.ApplyResources(this.button_down, "button_down");
			this.button_down.Name = "button_down";
			this.m_help.SetShowHelp(this.button_down, ((bool)(resources.GetObject("button_down.ShowHelp"))));
			this.button_down.UseVisualStyleBackColor = true;
			this.button_down.Click += new System.EventHandler(this.button_down_Click);
			// 
			// button_up
			// 
			this.m_help.SetHelpString(this.button_up, resources.GetString("button_up.HelpString"));
			resources.ApplyResources(this.button_up, "button_up");
			this.button_up.Name = "button_up";
			this.m_help.SetShowHelp(this.button_up, ((bool)(resources.GetObject("button_up.ShowHelp"))));
			this.button_up.UseVisualStyleBackColor = true;
			this.button_up.Click += new System.EventHandler(this.button_up_Click);
			// 
			// listView_folders
			// 
			this.listView_folders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			this.listView_folders.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.m_help.SetHelpString(this.listView_folders, resources.GetString("listView_folders.HelpString"));
			this.listView_folders.HideSelection = false;
			resources.ApplyResources(this.listView_folders, "listView_folders");
			this.listView_folders.MultiSelect = false;
			this.listView_folders.Name = "listView_folders";
			this.listView_folders.ShowGroups = false;
			this.m_help.SetShowHelp(this.listView_folders, ((bool)(resources.GetObject("listView_folders.ShowHelp"))));
			this.listView_folders.UseCompatibleStateImageBehavior = false;
			this.listView_folders.View = System.Windows.Forms.View.Details;
			this.listView_folders.Validated += new System.EventHandler(this.listView_folders_Validated);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// label_instructionsOrder
			// 
			resources.ApplyResources(this.label_instructionsOrder, "label_instructionsOrder");
			this.label_instructionsOrder.Name = "label_instructionsOrder";
			// 
			// PanelFolderOrder
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.button_down);
			this.Controls.Add(this.button_up);
			this.Controls.Add(this.listView_folders);
			this.Controls.Add(this.label_instructionsOrder);
			this.Name = "PanelFolderOrder";
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code
	}
}
