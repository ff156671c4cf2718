using System.Windows.Forms;

namespace VELTEVAN.MeldaLix.SearchFolders
{
    partial class SearchFolderWizard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchFolderWizard));
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_next = new System.Windows.Forms.Button();
            this.button_back = new System.Windows.Forms.Button();
            this.m_folderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
            this.m_help = new System.Windows.Forms.HelpProvider();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // button_cancel
            // 
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_help.SetHelpString(this.button_cancel, resources.GetString("button_cancel.HelpString"));
            this.button_cancel.Name = "button_cancel";
            this.m_help.SetShowHelp(this.button_cancel, ((bool)(resources.GetObject("button_cancel.ShowHelp"))));
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_next
            // 
            resources.ApplyResources(this.button_next, "button_next");
            this.m_help.SetHelpString(this.button_next, resources.GetString("button_next.HelpString"));
            this.button_next.Name = "button_next";
            this.m_help.SetShowHelp(this.button_next, ((bool)(resources.GetObject("button_next.ShowHelp"))));
            this.button_next.UseVisualStyleBackColor = true;
            this.button_next.Click += new System.EventHandler(this.button_next_Click);
            // 
            // button_back
            // 
            resources.ApplyResources(this.button_back, "button_back");
            this.m_help.SetHelpString(this.button_back, resources.GetString("button_back.HelpString"));
            this.button_back.Name = "button_back";
            this.m_help.SetShowHelp(this.button_back, ((bool)(resources.GetObject("button_back.ShowHelp"))));
            this.button_back.UseVisualStyleBackColor = true;
            this.button_back.Click += new System.EventHandler(this.button_back_Click);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::VELTEVAN.MeldaLix.SearchFolders.Properties.Resources.NavigatorWizardSplash;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.m_help.SetShowHelp(this.panel2, ((bool)(resources.GetObject("panel2.ShowHelp"))));
            // 
            // SearchFolderWizard
            // 
            this.AcceptButton = this.button_next;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.button_back);
            this.Controls.Add(this.button_next);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchFolderWizard";
            this.m_help.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.SearchFolderWizard_Load);
            this.Activated += new System.EventHandler(this.SearchFolderWizard_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchFolderWizard_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private Button button_cancel;
        private Button button_next;
        private Button button_back;
        private FolderBrowserDialog m_folderBrowserDlg;
        private ToolTip m_toolTip;
        private Panel panel2;
        public HelpProvider m_help;
    }
}
