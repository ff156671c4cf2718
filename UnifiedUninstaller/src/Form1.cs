using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using UnifiedUninstaller.Properties;

namespace UnifiedUninstaller
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The default Constructor
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Event to trigger the method for uninstall operations
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonUninstall_Click(object sender, EventArgs e)
        {
            // Interactive path. The completion message is shown before the folders are removed.
            Uninstall(false);
        }

        /// <summary>
        /// Event to trigger the method to close the uninstaller program 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDontUninstall_Click(object sender, EventArgs e)
        {
            // Exits before any step has run, so nothing is changed.
            Application.Exit();
        }

        /// <summary>
        /// Method to uninstall the VELTEVAN Playback
        /// </summary>
        /// <param name="silent"></param>
        public void Uninstall(bool silent)
        {
            // Hidden so the dialog is not left on screen while the steps run. Each step is gated
            // by its own Skip setting and catches its own errors.
            Hide();

            // Get the VELTEVAN Global Settings folder before we delete the registry...
            var savedGlobalSettingsDir = Uninstaller.GetGlobalSettingsDir();

            // Close the running VELTEVAN tasks
            if (!Properties.Settings.Default.SkipKillTasks)
                Uninstaller.KillTasks();

            // Remove the VELTEVAN services
            if (!Properties.Settings.Default.SkipRemoveServices)
                Uninstaller.RemoveServices();

            // Attempt uninstall by MSI commands
            if (!Properties.Settings.Default.SkipUninstallByMsi)
                Uninstaller.UninstallByMsiCommands();

            // Remove the UninstallKeys from the registry
            if (!Properties.Settings.Default.SkipRemoveUninstallKeys)
                Uninstaller.RemoveUninstallKeys();

            // Remove various keys from the registry
            if (!Properties.Settings.Default.SkipRemoveKeys)
                Uninstaller.RemoveKeys();

            // Remove various locations in the User registry
            if (!Properties.Settings.Default.SkipRemoveUserKeys)
                Uninstaller.RemoveUserKeys();

            // Remove the VELTEVAN global settings folder, if required
            if (!Properties.Settings.Default.SkipRemoveGlobalFolder && !string.IsNullOrWhiteSpace(savedGlobalSettingsDir))
                Uninstaller.RemoveFolder(savedGlobalSettingsDir);

            // Remove various folder locations
            if (!Properties.Settings.Default.SkipRemoveFolders)
                Uninstaller.RemoveFolders();

            // Remove various user folder
            if (!Properties.Settings.Default.SkipRemoveUserFolders)
                Uninstaller.RemoveUserFolders();

            // Remove installation files
            if (!Properties.Settings.Default.SkipRemoveInstallDir)
                Uninstaller.RemoveInstallFiles();

            // The modal message returns before the delayed cmd script is started below. The
            // script's 3-second wait then only has to cover this process exiting.
            if (!silent)
            {
                MessageBox.Show(Properties.Resources.Completed, Properties.Resources.Title);
            }

            //Attempt to remove root folder first
            try
            {
                // This throws ArgumentException when the base folder is missing. The catch lets
                // RemoveInstallDir still run. Folders whose names match ImportantFolders are kept
                // here.
                Uninstaller.RemoveBaseInstallationFolder();
            }
            catch
            {
                //Continue attempting to uninstall just .exe; we tried.
            }

            // Remove the installation folder
            if (!Properties.Settings.Default.SkipRemoveInstallDir)
                Uninstaller.RemoveInstallDir();

            // Exit the application
            Application.Exit();
        }

        /// <summary>
        /// Method to Cleanup the unused resorces
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
