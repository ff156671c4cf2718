using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace VELTEVAN.Forms
{
  /// <summary>
  /// Displays a Form for entering of the VELTEVAN license agreement
  /// </summary>
  public partial class FormLicense : FormWithHelp
  {
    private String            m_licenseFile;

    public FormLicense()
    {
      InitializeComponent();
    }

    [Description( "File to read license agreement from" )]
    [Category( "Configuration" )]
    public string LicenseFile
    {
      get
      {
        return m_licenseFile;
      }
      set
      {
        m_licenseFile = value;
      }
    }

    [Description( "Show/hide check box" )]
    [Category( "Configuration" )]
    public bool ShowCheckbox
    {
      get
      {
        return m_checkDontShowAgain.Visible;
      }
      set
      {
        m_checkDontShowAgain.Visible = value;
      }
    }

    
    #region Event Handling

    private void BtnAgree_Click( object sender, System.EventArgs e)
    {
      // Agree returns Yes while Disagree and Escape return Cancel; callers test only for Yes.
      DialogResult = DialogResult.Yes;
      Close();
    }

    private void OnLoad( object sender, System.EventArgs e )
    {
      if ( !DesignMode )
      {
        if ( m_licenseFile == null || m_licenseFile.Length == 0 )
        {
          // The default file sits in the startup folder and is used only when no file was set.
          m_licenseFile = Path.Combine( Application.StartupPath, "ObviTiaLicense.txt" );
        }
        try
        {
          using ( StreamReader sr = new StreamReader(m_licenseFile ) )
          {
            String license = sr.ReadToEnd();
            m_textLicense.Text = license;
            m_textLicense.Focus();
          }
        }
        catch ( Exception ex )
        {
          StringBuilder errorText = new StringBuilder( Forms.Properties.Resources.LicenseNotFound );
          errorText.AppendLine();
          errorText.AppendLine();
          errorText.Append( ex.ToString() );
          m_textLicense.Text = errorText.ToString();
          // With no readable licence, Agree is disabled, so the dialog can only be declined.
          m_btnAgree.Enabled = false;
        }
      }
    }
    #endregion


    /// <summary>
    /// Function to check if a license has been accepted by comparing information in the registry with
    /// information passed to this function
    /// </summary>
    /// <param name="keyName">Name of the registry key</param>
    /// <param name="title">Title to display if form is user for wanting license acceptance</param>
    /// <param name="licenseFile">License file to display if user wish to accept license</param>
    public static bool IsLicenseAccepted( String keyName, String title, String licenseFile )
    {
      bool bLicenseAccepted = false;
      String licenseAccepted = "LicenseAccepted";

      // Check to see if we can find the key, and that the version and build number match
      try
      {
        RegistryKey key = Registry.CurrentUser.OpenSubKey( keyName );
        if ( key != null )
        {
          // Check version is OK
          string version = Convert.ToString( key.GetValue( licenseAccepted ) );
          if ( version != null )
          {
            string currentVersion = Application.ProductVersion;
            // Acceptance holds only for the same ProductVersion, compared ignoring case, so each
            // new version asks again.
            if ( string.Compare( version, currentVersion, true ) == 0 )
            {
              bLicenseAccepted = true;
            }
          }

          // The key is dropped without being closed.
          key = null;
        }

        // If we didn't find entry in registry or the data doesn't match
        // then we must show the license form
        if ( !bLicenseAccepted )
        {
          // Show license form
          FormLicense frmLicense = new FormLicense();
          if ( title != null && title.Length > 0 )
          {
            frmLicense.Text = title;
          }
          if ( licenseFile != null && licenseFile.Length > 0 )
          {
            frmLicense.LicenseFile = licenseFile;
          }
          if ( frmLicense.ShowDialog() == DialogResult.Yes )
          {
            bLicenseAccepted = true;

            // Update (or write) registry
            if ( frmLicense.m_checkDontShowAgain.Checked )
            {
              // Written under HKEY_CURRENT_USER, so each Windows user accepts separately.
              key = Registry.CurrentUser.CreateSubKey( keyName );
              if ( null != key )
              {
                // Write version info
                string currentVersion = Application.ProductVersion;
                key.SetValue( licenseAccepted, currentVersion );
              }
            }
          }
        }
      }
      catch ( System.Exception )
      {
      }
      return bLicenseAccepted;
    }
  }
}
