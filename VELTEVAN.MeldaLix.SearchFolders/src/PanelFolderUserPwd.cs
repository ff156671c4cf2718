/*
 * Lays out user name and password boxes, the password masked with the system password character,
 * and keeps the folder and manager passed in; the panel starts valid and attaches no validation
 * handlers.
 */
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace VELTEVAN.MeldaLix.SearchFolders
{
	/// <summary>
	/// Wizard panel for entering the user name and password of a search folder.
	/// </summary>
	internal class PanelFolderUserPwd : VELTEVAN.MeldaLix.SearchFolders.PanelUserControl
	{
		private System.ComponentModel.IContainer components=null;
		private System.Windows.Forms.TextBox textBox_username;
		private System.Windows.Forms.Label label_username;
		private System.Windows.Forms.TextBox textBox_password;
		private System.Windows.Forms.Label label_password;
		private System.Windows.Forms.Label label_instructionsOptions;
		private System.Windows.Forms.HelpProvider m_help;

		/// <summary>
		/// The folder and manager are only stored here and cannot be replaced later, because their
		/// setters are private.
		/// </summary>
		public PanelFolderUserPwd(SearchFolderInfo searchFolder, ITRESearchFolderManager mgr)
		{
			InitializeComponent();
			SelectedSearchFolder = searchFolder;
			SearchFolderManager = mgr;
			IsValid = true; // until user types stuff in
		}
		#region IPanel implementation
		public SearchFolderInfo SelectedSearchFolder { get; private set; }
		
		public ITRESearchFolderManager SearchFolderManager { get; private set; }
		
		/// <summary>
		/// An empty title, like the path and type panels; only the order panel returns a resource
		/// string.
		/// </summary>
		public override string Title
		{
			get { return ""; }
		}
		#endregion IPanel implementation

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelFolderUserPwd));
			this.textBox_username = new System.Windows.Forms.TextBox();
			this.label_username = new System.Windows.Forms.Label();
			this.textBox_password = new System.Windows.Forms.TextBox();
			this.label_password = new System.Windows.Forms.Label();
			this.label_instructionsOptions = new System.Windows.Forms.Label();
			this.m_help = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// textBox_username
			// 
			this.m_help.SetHelpString(this.textBox_username, resources.GetString("textBox_username.HelpString"));
			resources.ApplyResources(this.textBox_username, "textBox_username");
			this.textBox_username.Name = "textBox_username";
			this.m_help.SetShowHelp(this.textBox_username, ((bool)(resources.GetObject("textBox_username.ShowHelp"))));
			// 
			// label_username
			// 
			resources.ApplyResources(this.label_username, "label_username");
			this.label_username.Name = "label_username";
			// 
			// textBox_password
			// 
			this.m_help.SetHelpString(this.textBox_password, resources.GetString("textBox_password.HelpString"));
			resources.ApplyResources(this.textBox_password, "textBox_password");
			this.textBox_password.Name = "textBox_password";
			this.m_help.SetShowHelp(this.textBox_password, ((bool)(resources.GetObject("textBox_password.ShowHelp"))));
			this.textBox_password.UseSystemPasswordChar = true;
			// 
			// label_password
			// 
			resources.ApplyResources(this.label_password, "label_password");
			this.label_password.Name = "label_password";
			// 
			// label_instructionsOptions
			// 
			resources.ApplyResources(this.label_instructionsOptions, "label_instructionsOptions");
			this.label_instructionsOptions.Name = "label_instructionsOptions";
			// 
			// PanelFolderUserPwd
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.textBox_username);
			this.Controls.Add(this.label_username);
			this.Controls.Add(this.textBox_password);
			this.Controls.Add(this.label_password);
			this.Controls.Add(this.label_instructionsOptions);
			this.Name = "PanelFolderUserPwd";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion Windows Form Designer generated code
	}
}
