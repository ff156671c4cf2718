using System;
using System.Diagnostics;
using Microsoft.Win32;
using IO=System.IO;

namespace VELTEVAN.Tippee {
    /// <summary>
    /// utility to start the Tippee application
    /// </summary>
    public static class TippeeClient {
        /// <summary>
        /// Starts the Tippee helper client.
        /// </summary>
        /// <param name="chmFilePath">the file named with path and extension identifies the chm from which to derive tips</param>
        /// <param name="tipFileName">the file in the \HelpTips folder of the tip to be shown</param>
        /// <param name="tipCategory">Advice, Warning</param>
        public static void ShowTip(string chmFilePath, string tipFileName, TippeeForm.TipCategory tipCategory) {
            // Both strings are overwritten before use; the empty initial values are never read.
            string appName= string.Empty;
            string category = string.Empty;

            // create tip category string
            if (tipCategory == TippeeForm.TipCategory.Advice) {
                category = "advice";
            }
            else {
                // Any category other than Advice is passed to Tippee.exe as "warning".
                category = "warning";
            }

            // get the VELTEVAN install folder
            appName = Convert.ToString(Registry.GetValue(Registry.LocalMachine.Name + @"\" + TippeeForm.RegistryKey, "InstallDir", null));
            // Convert.ToString turns a missing InstallDir value (null) into an empty string, so
            // the default folder applies.
            if (appName.Length == 0) {
                // if the install path isn't in the registry then give it a default
                appName = @"C:\Program Files\VELTEVAN\RaldaRo";
            }
            // add the name of the Tippee application itself
            appName = IO.Path.Combine(appName, "Tippee.exe");

            // now pop it
            Process.Start(new ProcessStartInfo(appName, "\"" + chmFilePath + "\" \"" + tipFileName + "\" " + category));
        }
    }
}
