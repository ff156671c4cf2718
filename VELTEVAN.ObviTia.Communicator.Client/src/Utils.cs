/*
 * Looks up activation data in the local machine registry and returns true once a validation code
 * is set. Values under the Link Server key are read first. Only when they give neither a code nor
 * a key does it check the Log Notes install directory, and if the executable is there it supplies
 * a fixed key and code.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace VELTEVAN.ObviTia.Communicator
{
    /// <summary>
    /// Class with helper functions.
    /// </summary>
    internal class Utils
    {
        /// <summary>
        /// Gets the activation code.
        /// </summary>
        internal static bool GetActivationCode(out string applicationKey, out uint validationCode)
        {
            bool rv = false;
            applicationKey = string.Empty;
            validationCode = 0;

            // Check the activation information if the VELTEVAN Link Server is install
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\VELTEVAN\VELTEVAN Link Server");
            if (key != null)
            {
                object valueObj = key.GetValue("ValidationCode");
                if (valueObj != null)
                {
                    try
                    {
                        // Going through a hex string keeps the 32-bit pattern of a signed registry
                        // DWORD: -1 becomes "FFFFFFFF" and then 4294967295.
                        int hexValue = Convert.ToInt32(valueObj);
                        string hexString = hexValue.ToString("X");
                        validationCode = uint.Parse(hexString, System.Globalization.NumberStyles.HexNumber);
                        rv = true;
                    }
                    catch (Exception e)
                    {
                        throw;
                    }
                    object applicationKeyObj = key.GetValue("ActivationKey");
                    if (applicationKeyObj != null)
                    {
                        // A value that is not a string leaves applicationKey null, which the check
                        // below treats the same as empty.
                        applicationKey = applicationKeyObj as string;
                    }
                }
                key.Close();
            }
            // A stored code of 0 with no ActivationKey also falls through to this second lookup.
            if (validationCode == 0 && string.IsNullOrEmpty(applicationKey))
            {
                // Check the activation information if LogNotes is installed
                RegistryKey newKey = Registry.LocalMachine.OpenSubKey(@"Software\VELTEVAN\VELTEVAN Log Notes\2.1");
                if (newKey != null)
                {
                    string installationPath = newKey.GetValue("LastInstallationDirectory") as string;
                    if (installationPath != null)
                    {
                        installationPath = Path.Combine(installationPath, "VELTEVANLogNotes.exe");
                        // The fixed key and code are used only if the executable exists in the
                        // recorded directory.
                        if (new FileInfo(installationPath).Exists)
                        {
                            applicationKey = "VELTEVANLogNotes21";
                            validationCode = 0xBD11C5C4;
                            rv = true;
                        }
                    }
                }
	        }

            return rv;
        }
    }
}
