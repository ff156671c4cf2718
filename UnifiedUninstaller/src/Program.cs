using System;
using System.Windows.Forms;

namespace UnifiedUninstaller
{
    /// <summary>
    /// Class used to Install/UnInstall VELTEVAN Playback
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Intitialize the  installation or Uninstallation startegy
        /// </summary>
        [STAThread]
        static void Main()
        {
            string[] cmdLineArgs = Environment.GetCommandLineArgs();
            bool doInstall = false;
            bool doSilent = false;

            // The first element is the executable path. Substring(1) drops the leading switch
            // character, so "/install" and "-INSTALL" both match, as do "/s" and "-S".
            foreach (string arg in cmdLineArgs)
            {
                // Check for the Install command in the parameters
                if (arg.Substring(1).ToUpper() == "INSTALL")
                    doInstall = true;

                // Check for the Silent mode in the parameters
                if (arg.Substring(1).ToUpper() == "S")
                    doSilent = true;
            }

            // Install the playback
            if (doInstall)
            {
                // Install wins over /S. It only rewrites the uninstall entries and never shows the
                // form or removes anything.
                Install();
            }
            // Uninstall the playback in the silent mode
            else if (!doInstall && doSilent)
            {
                Uninstall(true);
            }
            // Uninstall the playback in the normal mode
            else
            {
                Uninstall(false);
            }
        }

        /// <summary>
        /// Method to remove the older uninstallation information and registering new information.
        /// </summary>
        static void Install()
        {
            // The listed per-product entries are deleted first, so only the single unified entry
            // added next is left in the installed programs list.
            Uninstaller.RemoveUninstallKeys();
            Uninstaller.AddUnifiedUninstallerKey();
        }

        /// <summary>
        /// Method to perform the uninstallation functionalities
        /// </summary>
        /// <param name="silent"></param>
        static void Uninstall(bool silent)
        {
            // Enable style for Text rendering in forms
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (!silent)
            {
                // Display the form to ask confirmation for uninstallation
                var uninstaller = new Form1();
                uninstaller.ShowDialog();
            }
            else
            {
                // Silently uninstall the VELTEVAN Playback
                var uninstaller = new Form1();
                // In silent mode the form is never shown. Uninstall(true) runs with no
                // confirmation and skips the completion message.
                uninstaller.Close();
                uninstaller.Uninstall(true);
            }
        }
    }
}
