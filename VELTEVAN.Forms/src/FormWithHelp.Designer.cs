using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace VELTEVAN.Forms
{
  public partial class FormWithHelp : Form
  {
    private System.ComponentModel.IContainer components = null;
    protected System.Windows.Forms.HelpProvider m_helpProvider;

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
      this.m_helpProvider = new System.Windows.Forms.HelpProvider();
      this.SuspendLayout();
      // 
      // FormWithHelp
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(292, 266);
      this.HelpButton = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormWithHelp";
      this.ResumeLayout(false);
    }
  }
}
