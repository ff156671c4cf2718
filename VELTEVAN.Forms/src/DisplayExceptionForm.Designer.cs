using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VELTEVAN.Forms
{
  public partial class DisplayExceptionForm : FormWithHelp
  {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button m_btnOK;
    private System.Windows.Forms.Button m_btnDetails;
    private System.Windows.Forms.TextBox m_labelMessage;
    private System.Windows.Forms.TextBox m_textDetails;
    private System.Windows.Forms.Button m_btnHelp;
    private System.Windows.Forms.Button m_btnCopy;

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayExceptionForm));
      this.m_btnOK = new System.Windows.Forms.Button();
      this.m_btnDetails = new System.Windows.Forms.Button();
      this.m_labelMessage = new System.Windows.Forms.TextBox();
      this.m_textDetails = new System.Windows.Forms.TextBox();
      this.m_btnHelp = new System.Windows.Forms.Button();
      this.m_btnCopy = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // m_btnOK
      // 
      resources.ApplyResources(this.m_btnOK, "m_btnOK");
      this.m_btnOK.Name = "m_btnOK";
      this.m_btnOK.UseVisualStyleBackColor = true;
      this.m_btnOK.Click += new System.EventHandler(this.OnClickOK);
      // 
      // m_btnDetails
      // 
      resources.ApplyResources(this.m_btnDetails, "m_btnDetails");
      this.m_btnDetails.Name = "m_btnDetails";
      this.m_btnDetails.UseVisualStyleBackColor = true;
      this.m_btnDetails.Click += new System.EventHandler(this.OnClickDetails);
      // 
      // m_labelMessage
      // 
      resources.ApplyResources(this.m_labelMessage, "m_labelMessage");
      this.m_labelMessage.Name = "m_labelMessage";
      this.m_labelMessage.ReadOnly = true;
      // 
      // m_textDetails
      // 
      resources.ApplyResources(this.m_textDetails, "m_textDetails");
      this.m_textDetails.Name = "m_textDetails";
      this.m_textDetails.ReadOnly = true;
      // 
      // m_btnHelp
      // 
      resources.ApplyResources(this.m_btnHelp, "m_btnHelp");
      this.m_btnHelp.Name = "m_btnHelp";
      this.m_btnHelp.UseVisualStyleBackColor = true;
      this.m_btnHelp.Click += new System.EventHandler(this.OnClickHelp);
      // 
      // m_btnCopy
      // 
      resources.ApplyResources(this.m_btnCopy, "m_btnCopy");
      this.m_btnCopy.Name = "m_btnCopy";
      this.m_btnCopy.UseVisualStyleBackColor = true;
      this.m_btnCopy.Click += new System.EventHandler(this.OnClickCopy);
      // 
      // DisplayExceptionForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.m_btnCopy);
      this.Controls.Add(this.m_btnHelp);
      this.Controls.Add(this.m_textDetails);
      this.Controls.Add(this.m_labelMessage);
      this.Controls.Add(this.m_btnDetails);
      this.Controls.Add(this.m_btnOK);
      this.Name = "DisplayExceptionForm";
      this.TopMost = true;
      this.Load += new System.EventHandler(this.OnFormLoad);
      this.Layout += new System.Windows.Forms.LayoutEventHandler(this.OnFormLayout);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
