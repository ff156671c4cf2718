using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VELTEVAN.Forms
{
  public partial class FormAbout : FormWithHelp
  {
    private System.ComponentModel.IContainer components = null;
    protected System.Windows.Forms.Button m_btnOK;
    protected System.Windows.Forms.PictureBox m_imageLogo;
    protected FocusLabel m_lblProduct;
    protected FocusLabel m_lblBuild;
    protected FocusLabel m_lblCopyright;
    protected System.Windows.Forms.LinkLabel m_linkVELTEVAN;
    protected FocusLabel m_lblPatent;
    protected FocusLabel m_lblSerialNumber;
    protected System.Windows.Forms.Button m_btnSysInfo;

    protected override void Dispose( bool disposing )
    {
      if ( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAbout));
      this.m_btnOK = new System.Windows.Forms.Button();
      this.m_imageLogo = new System.Windows.Forms.PictureBox();
      this.m_lblProduct = new VELTEVAN.Forms.FocusLabel();
      this.m_lblBuild = new VELTEVAN.Forms.FocusLabel();
      this.m_lblCopyright = new VELTEVAN.Forms.FocusLabel();
      this.m_linkVELTEVAN = new System.Windows.Forms.LinkLabel();
      this.m_lblPatent = new VELTEVAN.Forms.FocusLabel();
      this.m_lblSerialNumber = new VELTEVAN.Forms.FocusLabel();
      this.m_btnSysInfo = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.m_imageLogo)).BeginInit();
      this.SuspendLayout();
      // 
      // m_btnOK
      // 
      resources.ApplyResources(this.m_btnOK, "m_btnOK");
      this.m_helpProvider.SetHelpString(this.m_btnOK, resources.GetString("m_btnOK.HelpString"));
      this.m_btnOK.Name = "m_btnOK";
      this.m_helpProvider.SetShowHelp(this.m_btnOK, ((bool)(resources.GetObject("m_btnOK.ShowHelp"))));
      this.m_btnOK.UseVisualStyleBackColor = true;
      this.m_btnOK.Click += new System.EventHandler(this.OnClickOK);
      // 
      // m_imageLogo
      // 
      this.m_helpProvider.SetHelpString(this.m_imageLogo, resources.GetString("m_imageLogo.HelpString"));
      resources.ApplyResources(this.m_imageLogo, "m_imageLogo");
      this.m_imageLogo.Name = "m_imageLogo";
      this.m_helpProvider.SetShowHelp(this.m_imageLogo, ((bool)(resources.GetObject("m_imageLogo.ShowHelp"))));
      this.m_imageLogo.TabStop = false;
      // 
      // m_lblProduct
      // 
      this.m_helpProvider.SetHelpString(this.m_lblProduct, resources.GetString("m_lblProduct.HelpString"));
      resources.ApplyResources(this.m_lblProduct, "m_lblProduct");
      this.m_lblProduct.Name = "m_lblProduct";
      this.m_helpProvider.SetShowHelp(this.m_lblProduct, ((bool)(resources.GetObject("m_lblProduct.ShowHelp"))));
      this.m_lblProduct.TabStop = true;
      // 
      // m_lblBuild
      // 
      this.m_helpProvider.SetHelpString(this.m_lblBuild, resources.GetString("m_lblBuild.HelpString"));
      resources.ApplyResources(this.m_lblBuild, "m_lblBuild");
      this.m_lblBuild.Name = "m_lblBuild";
      this.m_helpProvider.SetShowHelp(this.m_lblBuild, ((bool)(resources.GetObject("m_lblBuild.ShowHelp"))));
      this.m_lblBuild.TabStop = true;
      // 
      // m_lblCopyright
      // 
      this.m_helpProvider.SetHelpString(this.m_lblCopyright, resources.GetString("m_lblCopyright.HelpString"));
      resources.ApplyResources(this.m_lblCopyright, "m_lblCopyright");
      this.m_lblCopyright.Name = "m_lblCopyright";
      this.m_helpProvider.SetShowHelp(this.m_lblCopyright, ((bool)(resources.GetObject("m_lblCopyright.ShowHelp"))));
      this.m_lblCopyright.TabStop = true;
      // 
      // m_linkVELTEVAN
      // 
      this.m_helpProvider.SetHelpString(this.m_linkVELTEVAN, resources.GetString("m_linkVELTEVAN.HelpString"));
      resources.ApplyResources(this.m_linkVELTEVAN, "m_linkVELTEVAN");
      this.m_linkVELTEVAN.Name = "m_linkVELTEVAN";
      this.m_helpProvider.SetShowHelp(this.m_linkVELTEVAN, ((bool)(resources.GetObject("m_linkVELTEVAN.ShowHelp"))));
      this.m_linkVELTEVAN.TabStop = true;
      this.m_linkVELTEVAN.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnClickVELTEVANLink);
      // 
      // m_lblPatent
      // 
      resources.ApplyResources(this.m_lblPatent, "m_lblPatent");
      this.m_lblPatent.Name = "m_lblPatent";
      this.m_helpProvider.SetHelpString(this.m_lblPatent, resources.GetString("m_lblPatent.HelpString"));
      this.m_helpProvider.SetShowHelp(this.m_lblPatent, ((bool)(resources.GetObject("m_lblPatent.ShowHelp"))));
      this.m_lblPatent.TabStop = true;
      // 
      // m_lblSerialNumber
      // 
      this.m_helpProvider.SetHelpString(this.m_lblSerialNumber, resources.GetString("m_lblSerialNumber.HelpString"));
      resources.ApplyResources(this.m_lblSerialNumber, "m_lblSerialNumber");
      this.m_lblSerialNumber.Name = "m_lblSerialNumber";
      this.m_helpProvider.SetShowHelp(this.m_lblSerialNumber, ((bool)(resources.GetObject("m_lblSerialNumber.ShowHelp"))));
      this.m_lblSerialNumber.TabStop = true;
      this.m_lblSerialNumber.Tag = "&Serial number:";
      // 
      // m_btnSysInfo
      // 
      resources.ApplyResources(this.m_btnSysInfo, "m_btnSysInfo");
      this.m_helpProvider.SetHelpString(this.m_btnSysInfo, resources.GetString("m_btnSysInfo.HelpString"));
      this.m_btnSysInfo.Name = "m_btnSysInfo";
      this.m_helpProvider.SetShowHelp(this.m_btnSysInfo, ((bool)(resources.GetObject("m_btnSysInfo.ShowHelp"))));
      this.m_btnSysInfo.UseVisualStyleBackColor = true;
      this.m_btnSysInfo.Click += new System.EventHandler(this.OnClickSysInfo);
      // 
      // FormAbout
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.m_btnSysInfo);
      this.Controls.Add(this.m_lblSerialNumber);
      this.Controls.Add(this.m_lblPatent);
      this.Controls.Add(this.m_linkVELTEVAN);
      this.Controls.Add(this.m_lblCopyright);
      this.Controls.Add(this.m_lblBuild);
      this.Controls.Add(this.m_lblProduct);
      this.Controls.Add(this.m_imageLogo);
      this.Controls.Add(this.m_btnOK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.m_helpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
      this.Name = "FormAbout";
      this.m_helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Load += new System.EventHandler(this.OnFormLoad);
      ((System.ComponentModel.ISupportInitialize)(this.m_imageLogo)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
