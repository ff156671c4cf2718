/*
 * Lets the user choose whether the search folder is a local folder, an FTP location or a
 * warehouse, and writes the choice straight into SelectedSearchFolder.FolderType. On Load the
 * radio buttons show the current type. The warehouse option is disabled, with an explanatory label
 * shown, when its component cannot be created. IsValid is false only while the type is warehouse
 * and that component is unavailable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace VELTEVAN.MeldaLix.SearchFolders
{
	/// <summary>
	/// Wizard panel for choosing the type of a search folder.
	/// </summary>
	internal class PanelFolderType : VELTEVAN.MeldaLix.SearchFolders.PanelUserControl
	{
		private System.ComponentModel.IContainer components=null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.Label m_lblWarehouseInfo;
		private System.Windows.Forms.HelpProvider m_help;

		public PanelFolderType(SearchFolderInfo searchFolder, ITRESearchFolderManager mgr)
		{
			InitializeComponent();
			SelectedSearchFolder = searchFolder;
			SearchFolderManager = mgr;
			// The page is invalid only when a warehouse folder is being edited without the
			// warehouse component. This is evaluated here and again whenever the choice changes.
			IsValid = (SelectedSearchFolder.FolderType != FolderType.FolderTypeWarehouse) || (IsWarehouseInstalled);
			// Load fires once, before the panel is first shown, so the buttons are set from the
			// type as it stood then.
			this.Load += new EventHandler(PanelFolderType_Load);
		}

		private void PanelFolderType_Load(object sender, System.EventArgs e)
		{
			// Check the folder type
			radioButton1.Checked = (SelectedSearchFolder.FolderType == FolderType.FolderTypeFolder);
			radioButton2.Checked = (SelectedSearchFolder.FolderType == FolderType.FolderTypeFtp);
			radioButton3.Checked = (SelectedSearchFolder.FolderType == FolderType.FolderTypeWarehouse);
			// Enable warehouse option depending on installed state
			radioButton3.Enabled = IsWarehouseInstalled;
			m_lblWarehouseInfo.Visible = !radioButton3.Enabled;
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
		/// This handler is shared by all three buttons and fires for both the button losing its
		/// check and the one gaining it. When no button is checked, the type stays as it was.
		/// </summary>
		private void radioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButton1.Checked)
			{
				SelectedSearchFolder.FolderType = FolderType.FolderTypeFolder;
			}
			else if (radioButton2.Checked)
			{
				SelectedSearchFolder.FolderType = FolderType.FolderTypeFtp;
			}
			else if (radioButton3.Checked)
			{
				SelectedSearchFolder.FolderType = FolderType.FolderTypeWarehouse;
			}
			IsValid = (SelectedSearchFolder.FolderType != FolderType.FolderTypeWarehouse) || (IsWarehouseInstalled);
		}
		#endregion handlers
		#region Private
		/// <summary>
		/// Returns true if it appears that the warehouse component is properly installed.
		/// </summary>
		private bool IsWarehouseInstalled
		{
			// Any exception from the creation counts as not installed.
			get
			{
				// CreateObject throws when the ProgID is not registered.
				try
				{
					return (Microsoft.VisualBasic.Interaction.CreateObject("VELTEVAN.MeldaLix.WarehouseRepositoryDirector") != null);
				}
				catch (System.Exception)
				{
					return false;
				}
			}
		}
		#endregion Private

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelFolderType));
			this.label1 = new System.Windows.Forms.Label();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.m_lblWarehouseInfo = new System.Windows.Forms.Label();
			this.m_help = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// radioButton1
			// 
			resources.ApplyResources(this.radioButton1, "radioButton1");
			this.radioButton1.Checked = true;
			this.m_help.SetHelpString(this.radioButton1, resources.GetString("radioButton1.HelpString"));
			this.radioButton1.Name = "radioButton1";
			this.m_help.SetShowHelp(this.radioButton1, ((bool)(resources.GetObject("radioButton1.ShowHelp"))));
			this.radioButton1.TabStop = true;
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButton2
			// 
			resources.ApplyResources(this.radioButton2, "radioButton2");
			this.m_help.SetHelpString(this.radioButton2, resources.GetString("radioButton2.HelpString"));
			this.radioButton2.Name = "radioButton2";
			this.m_help.SetShowHelp(this.radioButton2, ((bool)(resources.GetObject("radioButton2.ShowHelp"))));
			this.radioButton2.UseVisualStyleBackColor = true;
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButton3
			// 
			resources.ApplyResources(this.radioButton3, "radioButton3");
			this.m_help.SetHelpString(this.radioButton3, resources.GetString("radioButton3.HelpString"));
			this.radioButton3.Name = "radioButton3";
			this.m_help.SetShowHelp(this.radioButton3, ((bool)(resources.GetObject("radioButton3.ShowHelp"))));
			this.radioButton3.UseVisualStyleBackColor = true;
			this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// m_lblWarehouseInfo
			// 
			resources.ApplyResources(this.m_lblWarehouseInfo, "m_lblWarehouseInfo");
			this.m_lblWarehouseInfo.Name = "m_lblWarehouseInfo";
			// 
			// PanelFolderType
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_lblWarehouseInfo);
			this.Controls.Add(this.radioButton3);
			this.Controls.Add(this.radioButton2);
			this.Controls.Add(this.radioButton1);
			this.Controls.Add(this.label1);
			this.Name = "PanelFolderType";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion Windows Form Designer generated code
	}
}
