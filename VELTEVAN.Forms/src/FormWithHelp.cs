/*
 * Except in design mode, points the inherited help provider at a file named like the constructor's
 * calling assembly, with its extension changed to chm.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace VELTEVAN.Forms
{
  /// <summary>
  /// Initial setup for Forms with help
  /// </summary>
  public partial class FormWithHelp : Form
  {
    public FormWithHelp()
    {
      InitializeComponent();
      if ( !DesignMode )
      {
        string location = Assembly.GetCallingAssembly().Location;
        m_helpProvider.HelpNamespace = Path.ChangeExtension(location, "chm");
      }
    }
  }
}
