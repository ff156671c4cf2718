using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace VELTEVAN.Forms
{
  public partial class FormAbout : FormWithHelp
  {
    private String m_product;
    private String m_version;
    private String m_build;
    private String m_serial;
    /// <summary>
    /// Holds the registry path as last assigned, even when it is empty or the key could not be
    /// opened.
    /// </summary>
    private String m_keyName;
    /// <summary>
    /// When true, OnFormLoad puts a trademark sign between the product name and the version.
    /// </summary>
    private bool   m_bTrademark;

    #region Constructor

    public FormAbout()
    {
      // If the entry assembly is null, InitForm skips every assembly-derived field, and product,
      // version and build stay null.
      InitForm( Assembly.GetEntryAssembly() );
    }

    ///-----------------------------------------------------------------------
    /// Function      : FormAbout
    /// Description   :
    /// Return Type   : n/a
    /// Argument      : Assembly assembly - assembly with details of product
    ///-----------------------------------------------------------------------
    public FormAbout( Assembly assembly )
    {
      InitForm( assembly );
    }
    #endregion

    ///-----------------------------------------------------------------------
    /// Property RegistryPath
    ///-----------------------------------------------------------------------
    [Description( "Registry key to read data from" )]
    [Category( "Configuration" )]
    public string RegistryPath
    {
      get
      {
        return m_keyName;
      }
      set
      {
        m_keyName = value;
        // A null or empty path is stored but nothing is read, so the values taken from the
        // assembly stay in place.
        if ( m_keyName != null && m_keyName.Length > 0 )
        {
          // Any exception from the registry access is swallowed, so values applied before the
          // failure are kept and the rest stay unchanged.
          try
          {
            // The key is opened read-only; a missing key returns null and changes nothing.
            RegistryKey key = Registry.LocalMachine.OpenSubKey( value );
            if ( null != key )
            {
              // A value is used only if it is stored as a string. Absent values and values of
              // other kinds become null through the as cast and are skipped.
              String verString = key.GetValue( "VersionString" ) as String;
              if ( null != verString )
              {
                Version = verString;
              }
              verString = key.GetValue( "BuildNumber" ) as String;
              if ( null != verString )
              {
                BuildNumber = verString;
              }
              verString = key.GetValue( "SerialNumber" ) as string;
              if ( null != verString )
              {
                SerialNumber = verString;
              }              
              verString = key.GetValue( "Website" ) as String;
              if ( null != verString )
              {
                // This goes through the Website setter, so both the link text and its click target
                // change.
                Website = verString;
              }
            }
          }
          catch ( System.Exception )
          {
          }
        }
      }
    }

    [Description( "Product is Trademark" )]
    [Category( "Configuration" )]
    public bool ProductIsTrademark
    {
      get
      {
        return m_bTrademark;
      }
      set
      {
        m_bTrademark = value;
      }
    }

    ///-----------------------------------------------------------------------
    /// Property Product
    ///-----------------------------------------------------------------------
    [Description( "Product name" )]
    [Category( "Configuration" )]
    public String Product
    {
      get
      {
        return m_product;
      }
      set
      {
        m_product = value;
      }
    }

    ///-----------------------------------------------------------------------
    /// Property Website
    ///-----------------------------------------------------------------------
    [Description( "Web site" )]
    [Category( "Configuration" )]
    public String Website
    {
      get
      {
        return m_linkVELTEVAN.Text;
      }
      set
      {
        m_linkVELTEVAN.Text = value;
        // OnClickVELTEVANLink opens the link's LinkData, so storing the same string here keeps the
        // visible text and the target identical.
        m_linkVELTEVAN.Links[0].LinkData = value;
      }
    }

    ///-----------------------------------------------------------------------
    /// Property Version
    ///-----------------------------------------------------------------------
    [Description( "Version number" )]
    [Category( "Configuration" )]
    public String Version
    {
      get
      {
        return m_version;
      }
      set
      {
        m_version = value;
      }
    }

    ///-----------------------------------------------------------------------
    /// Property BuildNumber
    ///-----------------------------------------------------------------------
    [Description( "Build number" )]
    [Category( "Configuration" )]
    public String BuildNumber
    {
      get
      {
        return m_build;
      }
      set
      {
        m_build = value;
      }
    }

    ///-----------------------------------------------------------------------
    /// Property SerialNumber
    ///-----------------------------------------------------------------------
    [Description( "Serial number" )]
    [Category( "Configuration" )]
    public String SerialNumber
    {
      get
      {
        return m_serial;
      }
      set
      {
        m_serial = value;
      }
    }

    ///-----------------------------------------------------------------------
    /// Property Copyright
    ///-----------------------------------------------------------------------
    [Description( "Copyright details" )]
    [Category( "Configuration" )]
    public String Copyright
    {
      get
      {
        return m_lblCopyright.Text;
      }
      set
      {
        m_lblCopyright.Text = value;
      }
    }

    ///-----------------------------------------------------------------------
    /// Property Patent
    ///-----------------------------------------------------------------------
    [Description( "Patent details" )]
    [Category( "Configuration" )]
    public String Patent
    {
      get
      {
        return m_lblPatent.Text;
      }
      set
      {
        m_lblPatent.Text = value;
      }
    }

    ///-----------------------------------------------------------------------
    /// Property ProductIcon
    ///-----------------------------------------------------------------------
    [Description( "Icon for product" )]
    [Category( "Configuration" )]
    public Icon ProductIcon
    {
      get
      {
        // The form's Icon is reported only once the logo box holds an image, which the setter
        // below provides.
        if ( m_imageLogo.Image == null )
        {
          return null;
        }
        return Icon;
      }
      set
      {
        // The icon appears in the logo box as a bitmap and also becomes the form's window icon.
        Bitmap bitmap = value.ToBitmap();
        m_imageLogo.Image = bitmap;
        Icon = value;
      }
    }

    ///-----------------------------------------------------------------------
    /// Property ShowPatent
    ///-----------------------------------------------------------------------
    [Description( "Show/hide patent" )]
    [Category( "Configuration" )]
    public bool ShowPatent
    {
      get
      {
        return m_lblPatent.Visible;
      }
      set
      {
        m_lblPatent.Visible = value;
      }
    }

    ///-----------------------------------------------------------------------
    /// Property ShowSysInfo
    ///-----------------------------------------------------------------------
    [Description( "Show/hide System information button" )]
    [Category( "Configuration" )]
    public bool ShowSysInfo
    {
      get
      {
        return m_btnSysInfo.Visible;
      }
      set
      {
        m_btnSysInfo.Visible = value;
      }
    }

    #region Protected methods

    protected void InitForm( Assembly assembly )
    {
      // This must run first, because every step below and every property setter touches controls
      // it creates.
      InitializeComponent();

      if ( m_linkVELTEVAN.Links.Count > 0 )
      {
        // Copies the designer's link text into LinkData, so the link opens its own text even when
        // Website is never set.
        m_linkVELTEVAN.Links[0].LinkData = m_linkVELTEVAN.Text;
      }

      if ( assembly != null )
      {
        Version v = assembly.GetName().Version;
        m_build = v.Build.ToString();

        StringBuilder versionStr = new StringBuilder();
        versionStr.AppendFormat( "{0}.{1}", v.Major, v.Minor );
        m_version = versionStr.ToString();

        object[] objs = assembly.GetCustomAttributes( typeof( AssemblyProductAttribute ), false );
        if ( objs.Length != 0 )
        {
          m_product = ( (AssemblyProductAttribute) objs[0] ).Product;
        }

        objs = assembly.GetCustomAttributes( typeof( AssemblyCopyrightAttribute ), false );
        if ( objs.Length != 0 )
        {
          m_lblCopyright.Text = ( (AssemblyCopyrightAttribute) objs[0] ).Copyright;
        }
      }
    }
    #endregion

    #region Event Handling

    private void OnFormLoad( object sender, EventArgs e )
    {
      // Appends to the designer text rather than replacing it, so a label reading "Build" becomes
      // "Build 145".
      StringBuilder buildStr = new StringBuilder( m_lblBuild.Text );
      buildStr.AppendFormat( " {0}", m_build );
      m_lblBuild.Text = buildStr.ToString();

      StringBuilder titleStr = new StringBuilder( this.Text );
      // A null product adds nothing after the space, because AppendFormat formats a null argument
      // as an empty string.
      titleStr.AppendFormat( " {0}", m_product );
      this.Text = titleStr.ToString();

      // For product "Tool", trademark on and version "3.2", the label reads "Tool™ 3.2". A null
      // product gives an empty start.
      StringBuilder productStr = new StringBuilder( m_product );
      if ( m_bTrademark )
      {
        productStr.Append( "™" );
      }
      productStr.AppendFormat( " {0}", m_version );

      m_lblProduct.Text = productStr.ToString();

      if ( null != m_serial )
      {
        // The prefix comes from the label's Tag, which the designer sets to "&Serial number:", so
        // serial 1234 reads "&Serial number: 1234".
        StringBuilder serialStr = new StringBuilder( m_lblSerialNumber.Tag as string );
        serialStr.AppendFormat( " {0}", m_serial );
        m_lblSerialNumber.Text = serialStr.ToString();
      } else
      {
        // With no serial from a property or the registry, a resource text replaces the label.
        m_lblSerialNumber.Text = Forms.Properties.Resources.NoSerialNumber;
      }
    }

    private void OnClickOK( object sender, EventArgs e )
    {
      Close();
    }

    private void OnClickVELTEVANLink( object sender, LinkLabelLinkClickedEventArgs e )
    {
      // LinkData comes from InitForm or the Website setter. The link is marked visited only after
      // Process.Start returns without throwing.
      String website = e.Link.LinkData as String;
      if ( website != null )
      {
        System.Diagnostics.Process.Start( website );
        e.Link.Visited = true;
      }
    }

    private void OnClickSysInfo( object sender, EventArgs e )
    {
      // The console file is looked up next to the entry assembly, not the assembly passed to the
      // constructor.
      Assembly assembly = Assembly.GetEntryAssembly();
      StringBuilder path = new StringBuilder();
      path.Append( Path.Combine( Path.GetDirectoryName( assembly.Location ), "ObviTia.msc" ) );
      System.Diagnostics.Process.Start( path.ToString() );
    }
    #endregion      
  }
}
