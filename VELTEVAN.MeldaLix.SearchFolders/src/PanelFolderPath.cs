using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace VELTEVAN.MeldaLix.SearchFolders
{
	/// <summary>
	/// Wizard panel for entering the path of a search folder.
	/// </summary>
	internal class PanelFolderPath : VELTEVAN.MeldaLix.SearchFolders.PanelUserControl
	{
		private System.ComponentModel.IContainer components=null;
		private System.Windows.Forms.FolderBrowserDialog m_folderBrowserDlg;
		private System.Windows.Forms.Button button_browse;
		private System.Windows.Forms.TextBox textBox_path;
		private System.Windows.Forms.Label label_Path;
		private System.Windows.Forms.Label label_Instructions;
		private System.Windows.Forms.Label label_Note;
		private System.Windows.Forms.HelpProvider m_help;

		public PanelFolderPath(SearchFolderInfo searchFolder, ITRESearchFolderManager mgr)
		{
			InitializeComponent();
			SelectedSearchFolder = searchFolder;
			SearchFolderManager = mgr;
			// IsValid is not set false anywhere in this class. Bad input is held back by
			// cancelling the Validating event instead.
			IsValid = true; // until user type stuff in
			this.VisibleChanged += new EventHandler(PanelFolderPath_VisibleChanged);
		}
		#region IPanel implementation
		public override string Title
		{
			get { return ""; }
		}

		public SearchFolderInfo SelectedSearchFolder { get; private set; }
		
		public ITRESearchFolderManager SearchFolderManager { get; private set; }
		#endregion IPanel implementation
		#region handlers
		/// <summary>
		/// Nothing happens when the panel is hidden. If the type matches no case, the labels keep
		/// their previous text.
		/// </summary>
		private void PanelFolderPath_VisibleChanged(object sender, System.EventArgs e)
		{
			if (Visible)
			{
				// Configure for type to display
				switch (SelectedSearchFolder.FolderType)
				{
					case FolderType.FolderTypeFolder:
						button_browse.Visible = true;
						label_Note.Visible = false;
						label_Path.Text = VELTEVAN.MeldaLix.SearchFolders.Properties.Resources.SearchFolderWizard_Folder;
						label_Instructions.Text = VELTEVAN.MeldaLix.SearchFolders.Properties.Resources.SearchFolderWizard_FolderInstructions;
						break;
					case FolderType.FolderTypeFtp:
						button_browse.Visible = false;
						label_Note.Visible = false;
						label_Path.Text = VELTEVAN.MeldaLix.SearchFolders.Properties.Resources.SearchFolderWizard_Ftp;
						label_Instructions.Text = VELTEVAN.MeldaLix.SearchFolders.Properties.Resources.SearchFolderWizard_FtpInstructions;
						break;
					case FolderType.FolderTypeWarehouse:
						button_browse.Visible = false;
						label_Note.Visible = true;
						label_Path.Text = VELTEVAN.MeldaLix.SearchFolders.Properties.Resources.SearchFolderWizard_Warehouse;
						label_Instructions.Text = VELTEVAN.MeldaLix.SearchFolders.Properties.Resources.SearchFolderWizard_WarehouseInstructions;
						break;
				}
				if ((SelectedSearchFolder.FolderType == FolderType.FolderTypeWarehouse) && 
					SelectedSearchFolder.Folder.Descriptor.StartsWith("trw://", StringComparison.CurrentCultureIgnoreCase))
				{
					textBox_path.Text = SelectedSearchFolder.Folder.Descriptor.Substring(6);
				}
				else
				{
					textBox_path.Text = SelectedSearchFolder.Folder.Descriptor;
				}
				textBox_path.Focus();
			}
		}

		/// <summary>
		/// Every check throws ArgumentException with a resource message, and the single catch turns
		/// any exception into a warning and a cancelled validation.
		/// </summary>
		private void textBox_path_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				string path = textBox_path.Text.Trim();
				// Check for empty path
				if (string.IsNullOrEmpty(path))
				{
					throw new ArgumentException(VELTEVAN.MeldaLix.SearchFolders.Properties.Resources.SearchFolderWizard_PathEmpty); // empty path
				}
				// Check path/pattern for common errors
				switch (SelectedSearchFolder.FolderType)
				{
					case FolderType.FolderTypeFolder:
						// Check for invalid characters
						if ((path.IndexOfAny(Path.GetInvalidPathChars()) >= 0) || (path.IndexOfAny(new char[] {'*', '?'}) >= 0))
						{
							throw new ArgumentException(VELTEVAN.MeldaLix.SearchFolders.Properties.Resources.SearchFolderWizard_PathInvalid); // invalid chars
						}
						// Ensure terminating backslash
						if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
						{
							// For example, "C:\Data" becomes "C:\Data\", which makes the duplicate
							// and subfolder comparisons below line up.
							path = path + Path.DirectorySeparatorChar;
						}
						break;
					case FolderType.FolderTypeFtp:
						// Ensure required prefix
						if (!path.StartsWith("ftp://", StringComparison.CurrentCultureIgnoreCase))
						{
							throw new ArgumentException(VELTEVAN.MeldaLix.SearchFolders.Properties.Resources.SearchFolderWizard_FtpInvalid); // invalid prefix
						}
						break;
					case FolderType.FolderTypeWarehouse:
						// CheckHostName accepts DNS names and IPv4 or IPv6 addresses. Text such as
						// "bad name", which contains a space, returns Unknown.
						if (Uri.CheckHostName(path) == UriHostNameType.Unknown)
						{
							throw new ArgumentException(VELTEVAN.MeldaLix.SearchFolders.Properties.Resources.SearchFolderWizard_WarehouseInvalid); // invalid server name
						}
						// The prefix is added after the host check so the check sees the bare
						// name.
						path = "trw://" + path;
						break;
				}

				// Verify that the path isn't in use by user created search folders or
				// a subfolder of a search folder
				foreach (ITRESearchFolder folder in SearchFolderManager.GetSearchFolders())
				{
					// The folder being edited is skipped, so keeping its own path is not reported
					// as a duplicate.
					if (folder != SelectedSearchFolder.Folder)
					{
						string fpath = folder.Descriptor;
						// Other descriptors get a trailing separator too, so "C:\Data" and
						// "C:\Data\" compare equal.
						if ((SelectedSearchFolder.FolderType == FolderType.FolderTypeFolder) && !fpath.EndsWith(Path.DirectorySeparatorChar.ToString()))
						{
							fpath = fpath + Path.DirectorySeparatorChar;
						}
						if (path.Equals(fpath, StringComparison.CurrentCultureIgnoreCase)) // exact match for any type of folder
						{
							throw new ArgumentException(VELTEVAN.MeldaLix.SearchFolders.Properties.Resources.SearchFolderWizard_PathUsed); // path is already in use
						}
						// With separators on both sides, "C:\Data\Sub\" is rejected under
						// "C:\Data\", but "C:\Database\" is not. An exact match was caught above,
						// so it gets the in-use message instead.
						if ((SelectedSearchFolder.FolderType == FolderType.FolderTypeFolder) && // subfolders not allowed
							path.StartsWith(fpath, StringComparison.CurrentCultureIgnoreCase))
						{
							throw new ArgumentException(string.Format(VELTEVAN.MeldaLix.SearchFolders.Properties.Resources.SearchFolderWizard_PathSubfolder, folder.DisplayName)); // subfolder
						}
					}
				}

				// OK, all done so set the descriptor
				SelectedSearchFolder.Folder.Descriptor = path;
				if (SelectedSearchFolder.Folder.RepositoryDirector != null)
				{
				}
				IsValid = true;
			}
			catch (Exception ex)
			{
				// Parent.Text supplies the caption, so the panel must have a parent when
				// validation runs.
				MessageBox.Show(ex.Message, this.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, 
					MessageBoxDefaultButton.Button1, SearchFolderWizard.DefaultOptions);
				e.Cancel = true;
				textBox_path.Focus();
			}
		}
		private void button_browse_Click(object sender, System.EventArgs e)
		{
			m_folderBrowserDlg.Description = VELTEVAN.MeldaLix.SearchFolders.Properties.Resources.SearchFolderWizard_BrowseWindowText;
			m_folderBrowserDlg.SelectedPath = textBox_path.Text; // start from the current selection
			if (m_folderBrowserDlg.ShowDialog() == DialogResult.OK)
			{
				// The chosen path is checked only when the text box next validates.
				textBox_path.Text = m_folderBrowserDlg.SelectedPath;
			}
		}
		#endregion handlers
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelFolderPath));
			this.m_folderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
			this.button_browse = new System.Windows.Forms.Button();
			this.textBox_path = new System.Windows.Forms.TextBox();
			this.label_Path = new System.Windows.Forms.Label();
			this.label_Instructions = new System.Windows.Forms.Label();
			this.label_Note = new System.Windows.Forms.Label();
			this.m_help = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// button_browse
			// 
			this.m_help.SetHelpString(this.button_browse, resources.GetString("button_browse.HelpString"));
			resources.ApplyResources(this.button_browse, "button_browse");
			this.button_browse.Name = "button_browse";
			this.m_help.SetShowHelp(this.button_browse, ((bool)(resources.GetObject("button_browse.ShowHelp"))));
			this.button_browse.UseVisualStyleBackColor = true;
			this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
			// 
			// textBox_path
			// 
			this.m_help.SetHelpString(this.textBox_path, resources.GetString("textBox_path.HelpString"));
			resources.ApplyResources(this.textBox_path, "textBox_path");
			this.textBox_path.Name = "textBox_path";
			this.m_help.SetShowHelp(this.textBox_path, ((bool)(resources.GetObject("textBox_path.ShowHelp"))));
			this.textBox_path.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_path_Validating);
			// 
			// label_Path
			// 
			resources.ApplyResources(this.label_Path, "label_Path");
			this.label_Path.Name = "label_Path";
			// 
			// label_Instructions
			// 
			resources.ApplyResources(this.label_Instructions, "label_Instructions");
			this.label_Instructions.Name = "label_Instructions";
			// 
			// label_Note
			// 
			resources.ApplyResources(this.label_Note, "label_Note");
			this.label_Note.Name = "label_Note";
			// 
			// PanelFolderPath
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label_Note);
			this.Controls.Add(this.label_Instructions);
			this.Controls.Add(this.button_browse);
			this.Controls.Add(this.textBox_path);
			this.Controls.Add(this.label_Path);
			this.Name = "PanelFolderPath";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion Windows Form Designer generated code
	}
}
