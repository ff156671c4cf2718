using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace VELTEVAN.Forms
{
  /// <summary>
  /// Displays a Form for entering of the VELTEVAN license agreement
  /// </summary>
  public partial class FormLicense : FormWithHelp
  {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button m_btnAgree;
    private System.Windows.Forms.Button m_btnDisagree;
    private System.Windows.Forms.TextBox m_textLicense;
    private System.Windows.Forms.CheckBox m_checkDontShowAgain;

    #region Designer generated code
    protected override void Dispose( bool disposing )
    {
      if ( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLicense));
      this.m_btnAgree = new System.Windows.Forms.Button();
      this.m_btnDisagree = new System.Windows.Forms.Button();
      this.m_textLicense = new System.Windows.Forms.TextBox();
      this.m_checkDontShowAgain = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // m_btnAgree
      // 
      resources.ApplyResources(this.m_btnAgree, "m_btnAgree");
      this.m_helpProvider.SetHelpString(this.m_btnAgree, resources.GetString("m_btnAgree.HelpString"));
      this.m_btnAgree.Name = "m_btnAgree";
      this.m_helpProvider.SetShowHelp(this.m_btnAgree, ((bool)(resources.GetObject("m_btnAgree.ShowHelp"))));
      this.m_btnAgree.UseVisualStyleBackColor = true;
      this.m_btnAgree.Click += new System.EventHandler(this.BtnAgree_Click);
      // 
      // m_btnDisagree
      // 
      resources.ApplyResources(this.m_btnDisagree, "m_btnDisagree");
      this.m_btnDisagree.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.m_helpProvider.SetHelpString(this.m_btnDisagree, resources.GetString("m_btnDisagree.HelpString"));
      this.m_btnDisagree.Name = "m_btnDisagree";
      this.m_helpProvider.SetShowHelp(this.m_btnDisagree, ((bool)(resources.GetObject("m_btnDisagree.ShowHelp"))));
      this.m_btnDisagree.UseVisualStyleBackColor = true;
      // 
      // m_textLicense
      // 
      resources.ApplyResources(this.m_textLicense, "m_textLicense");
      this.m_textLicense.BackColor = System.Drawing.SystemColors.Control;
      this.m_helpProvider.SetHelpString(this.m_textLicense, resources.GetString("m_textLicense.HelpString"));
      this.m_textLicense.Name = "m_textLicense";
      this.m_textLicense.ReadOnly = true;
      this.m_helpProvider.SetShowHelp(this.m_textLicense, ((bool)(resources.GetObject("m_textLicense.ShowHelp"))));
      // 
      // m_checkDontShowAgain
      // 
      resources.ApplyResources(this.m_checkDontShowAgain, "m_checkDontShowAgain");
      this.m_helpProvider.SetHelpString(this.m_checkDontShowAgain, resources.GetString("m_checkDontShowAgain.HelpString"));
      this.m_checkDontShowAgain.Name = "m_checkDontShowAgain";
      this.m_helpProvider.SetShowHelp(this.m_checkDontShowAgain, ((bool)(resources.GetObject("m_checkDontShowAgain.ShowHelp"))));
      this.m_checkDontShowAgain.UseVisualStyleBackColor = true;
      // 
      // FormLicense
      // 
      this.AcceptButton = this.m_btnAgree;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.m_btnDisagree;
      this.Controls.Add(this.m_checkDontShowAgain);
      this.Controls.Add(this.m_textLicense);
      this.Controls.Add(this.m_btnDisagree);
      this.Controls.Add(this.m_btnAgree);
      this.m_helpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
      this.Name = "FormLicense";
      this.m_helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
      this.Load += new System.EventHandler(this.OnLoad);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
