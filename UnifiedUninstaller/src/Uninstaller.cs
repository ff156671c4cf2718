/*
 * Removes an installed product step by step: it finds install and settings folders, stops
 * processes, deletes services, runs MSI uninstalls, and deletes registry keys and folders.
 * Form1.Uninstall calls these steps in a fixed order. It reads GetGlobalSettingsDir before
 * RemoveKeys deletes the registry value that path comes from. Program.Install calls
 * RemoveUninstallKeys and then AddUnifiedUninstallerKey. Most steps ignore errors, or show a
 * message box and go on, so one failed step does not stop the later ones. RemoveInstallDir runs
 * last and passes deletion of the running executable to a delayed cmd process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using UnifiedUninstaller.Properties;

namespace UnifiedUninstaller
{
    /// <summary>
    /// Holds no instance state: every member is static, and the only shared field is
    /// ImportantFolders, which the deletion checks read.
    /// </summary>
    class Uninstaller
    {
        /// <summary>
        /// Method to get the installation folder of VELTEVAN
        /// </summary>
        /// <returns></returns>
        public static string GetInstallDir()
        {
            string installDir = null;

            try
            {
                // Builds on GetBaseInstallDir, so both methods point into the same VELTEVAN root;
                // a null result reaches callers, which must check for it.
                installDir = GetBaseInstallDir();
                if (!string.IsNullOrWhiteSpace(installDir))
                {
                    // Example: "C:\Program Files (x86)" gives "C:\Program Files
                    // (x86)\VELTEVAN\RaldaRo". Any failure gives null.
                    installDir = Path.Combine(installDir, "RaldaRo");
                }
                else
                {
                    installDir = null;
                }
            }
            catch (Exception)
            {
                installDir = null;
            }

            return installDir;
        }

        /// <summary>
        /// Method to get the base installation folder of the VELTEVAN in the program files folder
        /// </summary>
        /// <returns></returns>
        public static string GetBaseInstallDir()
        {
            string installDir = null;

            try
            {
                // Uses the 32-bit Program Files folder. An empty path or any exception gives null
                // rather than a partial path.
                installDir = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
                if (!string.IsNullOrWhiteSpace(installDir))
                {
                    installDir = Path.Combine(installDir, "VELTEVAN");
                }
                else
                {
                    installDir = null;
                }
            }
            catch (Exception)
            {
                installDir = null;
            }

            return installDir;
        }

        /// <summary>
        /// Method to read the VELTEVAN settings folder from the registry
        /// </summary>
        /// <returns></returns>
        public static string GetGlobalSettingsDir()
        {
            var globalSettingsDir = "";

            try
            {
                // A missing key makes OpenSubKey return null, so the GetValue call throws and the
                // catch turns the result into null.
                var rk = Registry.LocalMachine.OpenSubKey(@"Software\VELTEVAN");

                globalSettingsDir = rk.GetValue("GlobalSettingsLocation") as string;
                if (!string.IsNullOrWhiteSpace(globalSettingsDir))
                {
                    // Only a bare drive such as "D:" is accepted, giving "D:\VELTEVANSettings".
                    // Any longer value gives null, so no folder is removed. A missing value stays
                    // null.
                    if (globalSettingsDir.Length == 2 && globalSettingsDir[1] == ':')
                    {
                        globalSettingsDir += Path.DirectorySeparatorChar + "VELTEVANSettings";
                    }
                    else
                    {
                        globalSettingsDir = null;
                    }
                }

                rk.Close();
            }
            catch (Exception)
            {
                globalSettingsDir = null;
            }

            return globalSettingsDir;
        }

        /// <summary>
        /// Method to close the running the VELTEVAN processes
        /// </summary>
        public static void KillTasks()
        {
            if (Settings.Default.TasksToKill != null)
            {
                foreach (var taskName in Settings.Default.TasksToKill)
                {
                    if (!string.IsNullOrWhiteSpace(taskName))
                    {
                        try
                        {
                            var processStartInfo = new ProcessStartInfo();
                            // taskkill /f forcibly ends every process with this image name; the
                            // window title filter leaves running any process whose window title is
                            // Setup.
                            processStartInfo.Arguments = @"/f /fi ""windowtitle ne Setup"" /im " + taskName;
                            processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                            processStartInfo.CreateNoWindow = true;
                            processStartInfo.FileName = "taskkill.exe";
                            // Waits at most 5 seconds for each entry; a taskkill that is still
                            // running after that is not waited on further.
                            Process.Start(processStartInfo).WaitForExit(5000);
                        }
                        catch (Exception error)
                        {
                            // A failure is shown together with the task name, and the loop goes on
                            // to the next entry.
                            MessageBox.Show(Properties.Resources.ErrorGeneral + "\n\n" + error.GetBaseException().Message + "\n" + taskName, Properties.Resources.Title);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method to read the installed product name from the registry
        /// </summary>
        /// <returns></returns>
        public static string GetInstalledProductName()
        {
            // Example: Product "VELTEVAN Monitor" gives "VELTEVAN Gold 6.0 - Monitoring Suite". A
            // missing or unknown product gives "VELTEVAN Gold 6.0 - Playback". The comparison
            // ignores case.
            var productName = "VELTEVAN Gold 6.0";
            string installedProduct = null;
            string installedProductWithSuite = null;

            try
            {
                // Any failure, such as a missing key, gives null here, which leads to the Playback
                // suffix below.
                var rk = Registry.LocalMachine.OpenSubKey(@"Software\VELTEVAN\Gold");
                installedProduct = rk.GetValue("Product") as string;
                rk.Close();
            }
            catch (Exception)
            {
                installedProduct = null;
            }

            if (!string.IsNullOrWhiteSpace(installedProduct))
            {
                if (installedProduct.ToUpper() == "VELTEVAN REPORTER")
                {
                    installedProductWithSuite = "Recording Suite";
                }
                else if (installedProduct.ToUpper() == "VELTEVAN LOG NOTES")
                {
                    installedProductWithSuite = "Annotation Suite";
                }
                else if (installedProduct.ToUpper() == "VELTEVAN MONITOR")
                {
                    installedProductWithSuite = "Monitoring Suite";
                }
            }

            if (string.IsNullOrWhiteSpace(installedProductWithSuite))
                installedProductWithSuite = "Playback";

            if (!string.IsNullOrWhiteSpace(installedProductWithSuite))
                productName = productName + " - " + installedProductWithSuite;

            return productName;
        }

        /// <summary>
        /// Method to add the uninstallation information in to the registry.
        /// </summary>
        public static void AddUnifiedUninstallerKey()
        {
            try
            {
                // The registered UninstallString is this running executable, so launching it from
                // the system's program list starts it with no arguments, which Program.Main treats
                // as an uninstall with confirmation.
                var uninstallFilePath = Application.ExecutablePath;
                var productName = GetInstalledProductName();
                var installDir = Path.GetDirectoryName(uninstallFilePath);
                installDir = uninstallFilePath;

                // CreateSubKey opens the key if it already exists, so a repeated install
                // overwrites these values in place.
                var rk = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall\VELTEVANUnifiedUninstaller");
                rk.SetValue("UninstallString", uninstallFilePath);
                rk.SetValue("DisplayName", productName);
                rk.SetValue("DisplayIcon", installDir);
                rk.SetValue("Publisher", "VELTEVAN Pty. Ltd.");
                rk.SetValue("DisplayVersion", "6.0");
                rk.Close();
            }
            catch (Exception error)
            {
                // Writing under HKLM needs administrative rights; on any failure the error is
                // shown and the entry may be missing or incomplete.
                MessageBox.Show(Properties.Resources.ErrorGeneral + "\n\n" + error.GetBaseException().Message, Properties.Resources.Title);
            }
        }

        /// <summary>
        /// Method to uninstall the VELTEVAN client product using the MsiExec
        /// </summary>
        public static void UninstallByMsiCommands()
        {
            if (Settings.Default.UninstallStrings != null)
            {
                foreach (var uninstallString in Settings.Default.UninstallStrings)
                {
                    if (!string.IsNullOrWhiteSpace(uninstallString))
                    {
                        try
                        {
                            // Each configured string is passed to MsiExec with /qn added, which
                            // runs it with no user interface. WaitForExit has no timeout here, so
                            // the uninstall does not continue until MsiExec ends.
                            var process = Process.Start("MsiExec.exe", uninstallString + " /qn");
                            process.WaitForExit();
                        }
                        catch (Exception error)
                        {
                            MessageBox.Show(Properties.Resources.ErrorGeneral + "\n\n" + error.GetBaseException().Message + "\n" + uninstallString, Properties.Resources.Title);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method to remove the uninstallation information from the registry for VELTEVAN client product
        /// </summary>
        public static void RemoveUninstallKeys()
        {
            if (Settings.Default.UninstallKeysToRemove != null)
            {
                foreach (var uninstallKeyToRemove in Settings.Default.UninstallKeysToRemove)
                {
                    if (!string.IsNullOrWhiteSpace(uninstallKeyToRemove))
                    {
                        try
                        {
                            // The Uninstall parent key is reopened writable for each entry. A
                            // missing subkey makes DeleteSubKeyTree throw; that is ignored, so
                            // later entries are still tried.
                            var rk = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall", true);
                            rk.DeleteSubKeyTree(uninstallKeyToRemove);
                            rk.Close();
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method to remove the sub keys form the registry
        /// </summary>
        public static void RemoveKeys()
        {
            List<string> keys = new List<string>();
            // Deleting this HKLM tree also removes the GlobalSettingsLocation value, which is why
            // Form1 reads GetGlobalSettingsDir before this step runs.
            keys.Add(@"Software\VELTEVAN");
            if (keys != null)
            {
                foreach (var key in keys)
                {
                    if (!string.IsNullOrWhiteSpace(key))
                    {
                        try
                        {
                            Registry.LocalMachine.DeleteSubKeyTree(key);
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method to remove the VELTEVAN services of the installation
        /// </summary>
        public static void RemoveServices()
        {
            List<string> servicesNames = new List<string>();
            servicesNames.Add("VELTEVANReporterService");
            servicesNames.Add("ReplicatorCfgService");
            servicesNames.Add("ObviTiaPlayerService");
            if (servicesNames != null)
            {
                foreach (var serviceName in servicesNames)
                {
                    if (!string.IsNullOrWhiteSpace(serviceName))
                    {
                        try
                        {
                            var processStartInfo = new ProcessStartInfo();
                            // sc delete removes each named service. Failures, such as a service
                            // that is not installed, are ignored.
                            processStartInfo.Arguments = @"delete " + serviceName;
                            processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                            processStartInfo.CreateNoWindow = true;
                            processStartInfo.FileName = "sc";
                            Process.Start(processStartInfo).WaitForExit(5000);
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method to remove the user keys from the registry
        /// </summary>
        public static void RemoveUserKeys()
        {
            List<string> userKeys = new List<string>();
            userKeys.Add(@"Software\VELTEVAN");
            if (userKeys != null)
            {
                foreach (var userKey in userKeys)
                {
                    if (!string.IsNullOrWhiteSpace(userKey))
                    {
                        try
                        {
                            // Each subkey of HKEY_USERS is a loaded user hive, so the key is
                            // removed for every loaded user, not only the current one.
                            string[] userIds = Registry.Users.GetSubKeyNames();
                            if (userIds != null && userIds.Length > 0)
                            {
                                foreach(var userId in userIds)
                                {
                                    // This inner catch keeps a hive without the key, or without
                                    // write access, from stopping the other hives.
                                    try
                                    {
                                        var rk = Registry.Users.OpenSubKey(userId, true);
                                        rk.DeleteSubKeyTree(userKey);
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method to remove the installation files
        /// </summary>
        public static void RemoveInstallFiles()
        {
            try
            {
                // A null install dir makes Path.Combine throw before the list is built; the outer
                // catch then ends the method with nothing deleted.
                var installDir = GetInstallDir();
                List<string> filesToRemove = new List<string>();
                filesToRemove.Add(Path.Combine(installDir, "veltevan.replicatorcfgserver.installlog"));
                filesToRemove.Add(Path.Combine(installDir, "veltevan.replicatorcfgserver.installstate"));
                filesToRemove.Add(Path.Combine(installDir, "veltevan.reporterservice.installlog"));
                filesToRemove.Add(Path.Combine(installDir, "veltevan.reporterservice.installstate"));
                filesToRemove.Add(Path.Combine(installDir, "wpftoolkit.extended.dll"));
                if (installDir != null)
                {
                    foreach (string fileToRemove in filesToRemove)
                    {
                        try
                        {
                            // Files are deleted one at a time, so a locked or missing file is
                            // skipped without affecting the others.
                            if (!string.IsNullOrWhiteSpace(fileToRemove) && File.Exists(fileToRemove))
                            {
                                File.Delete(fileToRemove);
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Method to remove the VELTEVAN installation folder
        /// </summary>
        public static void RemoveInstallDir()
        {
            try
            {
                var installDir = GetInstallDir();
                var installerDir = Path.GetDirectoryName(Application.ExecutablePath);

                bool deleteForm = false;
                // Upper-casing both paths makes the comparison case-insensitive. When the
                // uninstaller runs from the install dir, its own executable is added to the cmd
                // Del command.
                if (installDir.ToUpper() == installerDir.ToUpper())
                {
                    deleteForm = true;
                }

                // The .config file can be deleted right away. The executable cannot be deleted
                // while this process is running it, so cmd deletes it later.
                string uninstallerConfigFile = Application.ExecutablePath + ".config";
                if (File.Exists(uninstallerConfigFile))
                {
                    File.Delete(uninstallerConfigFile);
                }

                var processStartInfo = new ProcessStartInfo();
                // choice with /T 3 /D Y waits 3 seconds, then defaults to Y, giving this process
                // time to exit. "&" runs each later command even if an earlier one fails. Example:
                // "/C choice ... & Del "...\RaldaRo\x.exe" & Rd /S /Q "...\VELTEVAN\RaldaRo" & Rd
                // /S /Q "...\VELTEVAN"".
                processStartInfo.Arguments = "/C choice /C Y /N /D Y /T 3";
                if (deleteForm)
                    processStartInfo.Arguments = processStartInfo.Arguments + " & Del \"" + Application.ExecutablePath + "\"";
                processStartInfo.Arguments = processStartInfo.Arguments + " & Rd /S /Q \"" + installDir + "\"";

                // The VELTEVAN root is added to the cmd removal list only when no protected folder
                // remains under it.
                if (!HasOtherProductsInstalled())
                {
                    var baseInstallDir = GetBaseInstallDir();
                    processStartInfo.Arguments = processStartInfo.Arguments + " & Rd /S /Q \"" + baseInstallDir + "\"";
                }

                processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                processStartInfo.CreateNoWindow = true;
                processStartInfo.FileName = "cmd.exe";
                // Not waited on. Form1 calls Application.Exit next, so the queued deletions run
                // after this process has ended.
                Process.Start(processStartInfo);
            }
            catch (Exception error)
            {
                MessageBox.Show(Properties.Resources.ErrorGeneral + "\n\n" + error.GetBaseException().Message, Properties.Resources.Title);
            }
        }

        /// <summary>
        /// Method to remove the base installation folder
        /// </summary>
        public static void RemoveBaseInstallationFolder()
        {
            string rootFolder = GetBaseInstallDir();
            // Throws when the root is missing. Form1 catches this and still goes on to
            // RemoveInstallDir.
            if (string.IsNullOrEmpty(rootFolder) || !Directory.Exists(rootFolder))
            {
                throw new ArgumentException("Setup program cannot delete the root folder as it does not exist or access is denied");
            }

            DeleteFilesAndFolder(rootFolder);
        }

        /// <summary>
        /// Method to delete all of the file and folders from the folder
        /// </summary>
        /// <param name="RootFolder"></param>
        private static void DeleteFilesAndFolder(string RootFolder)
        {
            // A folder whose own name matches ImportantFolders is skipped together with everything
            // inside it.
            if (!CanFolderBeDeleted(GetFolderName(RootFolder)))
            {
                return;
            }

            string[] files = Directory.GetFiles(RootFolder);
            foreach (string filePath in files)
            {
                try
                {
                    File.Delete(filePath);
                }
                catch
                {
                    //do nothing if file cannot deleted
                }
            }

            DirectoryInfo dir = new DirectoryInfo(RootFolder);
            foreach (DirectoryInfo directory in dir.GetDirectories())
            {
                // Recurses into every child folder before the parent is checked, so the deepest
                // folders are emptied first.
                DeleteFilesAndFolder(directory.FullName);
            }

            // A folder is deleted only once it is empty, so a protected or locked child keeps all
            // of its parent folders. Example: VELTEVAN holding LiveCopy\a.txt and RaldaRo\b.dll:
            // RaldaRo is emptied and removed, LiveCopy is skipped, and VELTEVAN stays.
            if (dir.GetDirectories().Count() == 0 && dir.GetFiles().Count() == 0)
            {
                try
                {
                    dir.Delete(true);
                }
                catch
                {
                    //do nothing if file cannot deleted
                }
            }
        }

        /// <summary>
        /// Method to read the folder name 
        /// </summary>
        /// <param name="RootFolder"></param>
        /// <returns></returns>
        private static string GetFolderName(string RootFolder)
        {
            // A missing folder gives an empty name, which matches no entry, so CanFolderBeDeleted
            // returns true for it.
            if (Directory.Exists(RootFolder))
            {
                return new DirectoryInfo(RootFolder).Name;
            }
            return string.Empty;
        }

        /// <summary>
        /// Name patterns for folders that DeleteFilesAndFolder never deletes and that
        /// HasOtherProductsInstalled counts as another product.
        /// </summary>
        private static List<string> ImportantFolders = new List<string>() { "Court.fm", "LiveCopy" };

        /// <summary>
        /// Method to check whether the folder can be deleted or not
        /// </summary>
        /// <param name="FolderName"></param>
        /// <returns></returns>
        private static bool CanFolderBeDeleted(string FolderName)
        {
            // Returns true when no entry matches. Each entry becomes a case-insensitive pattern
            // that must start at a word boundary and may go on with more word characters. The
            // entry text is not escaped, so its dot matches any character. Example: "LiveCopy2"
            // and "Old-LiveCopy" match; "MyLiveCopy" does not.
            return string.IsNullOrEmpty(
                ImportantFolders.Where(importantFolder =>
                    Regex.Match(
                        FolderName, @"\b" + importantFolder + @"\w*\b",
                        RegexOptions.IgnoreCase)
                    .Success).FirstOrDefault());
        }

        /// <summary>
        /// Method to check whether any other VELTEVAN products installed or not
        /// </summary>
        /// <returns></returns>
        public static bool HasOtherProductsInstalled()
        {
            bool hasOtherProducts = false;
            try
            {
                var baseInstallRootDir = GetBaseInstallDir();
                if (Directory.Exists(baseInstallRootDir))
                {
                    DirectoryInfo dir = new DirectoryInfo(baseInstallRootDir);
                    int otherProductCount = 0;
                    dir.GetDirectories().ToList().ForEach(d =>
                    {
                        // The full path is tested here, not just the folder name, so a pattern
                        // that appears as a word anywhere in the path counts as another product.
                        bool canDelete = CanFolderBeDeleted(d.FullName);
                        if (!canDelete)
                        {
                            otherProductCount++;
                        }
                    });

                    // Any error leaves the result false, which lets RemoveInstallDir queue removal
                    // of the base folder.
                    hasOtherProducts = otherProductCount > 0;
                }
            }
            catch
            {
            }

            return hasOtherProducts;
        }

        /// <summary>
        /// Method to remove the folder of VELTEVAN installation
        /// </summary>
        /// <param name="folder"></param>
        public static void RemoveFolder(string folder)
        {
            // Deletes recursively. A missing folder is skipped silently; a failed delete is shown
            // with the folder path and then passed over.
            if (!string.IsNullOrWhiteSpace(folder))
            {
                try
                {
                    if (Directory.Exists(folder) == true)
                        Directory.Delete(folder, true);
                }
                catch (Exception error)
                {
                    MessageBox.Show(Properties.Resources.ErrorDeleteFolder + "\n\n" + folder + "\n\n" + error.GetBaseException().Message, Properties.Resources.Title);
                }
            }
        }

        /// <summary>
        /// Method to remove various other folders of the VELTEVAN and other related products 
        /// </summary>
        public static void RemoveFolders()
        {
            List<string> foldersToRemove = new List<string>();
            // Targets ProgramData\VELTEVAN, the product's assembly folders in the 32-bit GAC, and
            // SysInfo inside the install dir. Each group is left out when its base path is empty.
            string commonAppDataDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string windowsDir = Environment.GetFolderPath(Environment.SpecialFolder.Windows);
            string installDir = GetInstallDir();

            if (!string.IsNullOrWhiteSpace(commonAppDataDir))
            {
                foldersToRemove.Add(Path.Combine(commonAppDataDir, "VELTEVAN"));
            }

            if (!string.IsNullOrWhiteSpace(windowsDir))
            {
                // Example: "C:\Windows" gives "C:\Windows\assembly\gac_32", and then
                // "C:\Windows\assembly\gac_32\VELTEVAN.Util".
                var gacDir = Path.Combine(windowsDir, "assembly\\gac_32");
                foldersToRemove.Add(Path.Combine(gacDir, "VELTEVAN.Configuration"));
                foldersToRemove.Add(Path.Combine(gacDir, "VELTEVAN.Error"));
                foldersToRemove.Add(Path.Combine(gacDir, "VELTEVAN.Forms"));
                foldersToRemove.Add(Path.Combine(gacDir, "VELTEVAN.Global.Licensing.Interop.Interfaces"));
                foldersToRemove.Add(Path.Combine(gacDir, "VELTEVAN.Metadata"));
                foldersToRemove.Add(Path.Combine(gacDir, "VELTEVAN.Model.Player"));
                foldersToRemove.Add(Path.Combine(gacDir, "VELTEVAN.Model.Reporter"));
                foldersToRemove.Add(Path.Combine(gacDir, "VELTEVAN.ObviTia.Communicator.Client"));
                foldersToRemove.Add(Path.Combine(gacDir, "VELTEVAN.Toaster"));
                foldersToRemove.Add(Path.Combine(gacDir, "VELTEVAN.MeldaLix.Navigator"));
                foldersToRemove.Add(Path.Combine(gacDir, "VELTEVAN.MeldaLix.QueryObjects"));
                foldersToRemove.Add(Path.Combine(gacDir, "VELTEVAN.Util"));
            }

            if (!string.IsNullOrWhiteSpace(installDir))
            {
                foldersToRemove.Add(Path.Combine(installDir, "SysInfo"));
            }

            if (foldersToRemove != null)
            {
                foreach (var folder in foldersToRemove)
                {
                    RemoveFolder(folder);
                }
            }
        }

        /// <summary>
        /// Method to remove folders of the all of the users
        /// </summary>
        public static void RemoveUserFolders()
        {
            List<string> userFoldersToRemove = new List<string>();
            userFoldersToRemove.Add(@"VELTEVAN");
            userFoldersToRemove.Add(@"AppData\Roaming\VELTEVAN");
            // Profiles are found by listing the fixed C:\Users folder, so every directory there,
            // including shared ones such as Public, is visited.
            foreach (string windowsUsersDir in Directory.EnumerateDirectories(@"C:\Users"))
            {
                if (!string.IsNullOrWhiteSpace(windowsUsersDir))
                {
                    foreach (string userFolder in userFoldersToRemove)
                    {
                        if (!string.IsNullOrWhiteSpace(userFolder))
                        {
                            // Example: "C:\Users\Public" gives
                            // "C:\Users\Public\AppData\Roaming\VELTEVAN". Missing targets are
                            // skipped by RemoveFolder.
                            RemoveFolder(Path.Combine(windowsUsersDir, userFolder));
                        }
                    }
                }
            }
        }
    }
}
