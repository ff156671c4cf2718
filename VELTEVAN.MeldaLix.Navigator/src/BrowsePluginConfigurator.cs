using System;
using System.Diagnostics;
using System.Collections.Generic;

using Microsoft.Win32;
using VELTEVAN.Error;
using Exception = System.Exception;
using VELTEVAN.MeldaLix.Navigator.Properties;

namespace VELTEVAN.MeldaLix.Navigator
{
    /// <summary>
    /// Keeps the browse plugin list as string values under one machine-wide registry key, value
    /// name is the ProgID and value data is the description.
    /// </summary>
    public class BrowsePluginConfigurator
    {
        /// <summary>
        /// Relative to HKEY_LOCAL_MACHINE, so writes need rights to that hive.
        /// </summary>
        private readonly string m_RegKeyBrowsePlugins = "Software\\VELTEVAN\\Navigator\\BrowsePlugins"; // the registry path we store browse plugin names in
        private readonly string m_defaultBrowsePluginProgId = "VELTEVAN.MeldaLix.LabelDateBrowse";// this is the label/date browse plugin
        private readonly string m_defaultBrowsePluginDescription = "VELTEVAN.MeldaLix.LabelDateBrowse"; // this is the label/date browse plugin

        #region Constructor/Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public BrowsePluginConfigurator()
        {

        }
        #endregion

        /// <summary>
        /// This function adds a Browse plugin to the registry
        /// </summary>
        /// <param name="progId"></param>
        /// <param name="description"></param>
        public void AddPlugin(string progId, string description)
        {
            try
            {
                RegistryKey local = Registry.LocalMachine;
                RegistryKey regKey = local.CreateSubKey(m_RegKeyBrowsePlugins);

                if (regKey != null)
                {
                    // SetValue overwrites an existing value, so adding the same ProgID twice keeps
                    // one entry with the newer description.
                    regKey.SetValue(progId, description, RegistryValueKind.String);
                }
            }
            catch (Exception e)
            {
                // Any failure, including lack of access, is logged and rethrown wrapped with the
                // original as inner exception.
                NavigatorTrace.Trace.Error("BrowsePluginConfigurator was unable to create registry key {0} : {1}", m_RegKeyBrowsePlugins, e.ToString());
                throw new VELTEVAN.Error.Exception(
                    MakeHResult.Error(FacilityCode.MeldaLixNavigator, (ushort)NavigatorErrors.RegistryWriting),
                    Properties.Resources.Error_AddBrowsePlugin, e);
            }
        }

        /// <summary>
        /// This function gets the Browse Plugins froma the registry and stores into a hash table
        /// If the label/date browse plugin exists in the registry as a browse plugin,
        /// then it is explicitely added to the hashtable  
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetPlugins()
        {
            // Entries with empty data are skipped, so a plugin registered with an empty
            // description is never returned.
            bool blabelDateBrowsePluginFound = false;
            Dictionary<string, string> browsePlugins = new Dictionary<string, string>();
            
            try
            {
                RegistryKey local = Registry.LocalMachine;
                RegistryKey regKey = local.OpenSubKey(m_RegKeyBrowsePlugins);
                
                if (regKey != null)
                {
                    // GetValueNames includes the unnamed default value as an empty string name; it
                    // is kept only if its data is not empty.
                    foreach (string name in regKey.GetValueNames())
                    {
                        string description = Convert.ToString(regKey.GetValue(name));
                        if (!string.IsNullOrEmpty(description))
                        {
                            // The label/date plugin is matched ignoring case and held back so it
                            // can be added after all others, placing it last in enumeration order
                            // for a dictionary that only receives adds.
                            if(string.Compare(name, m_defaultBrowsePluginProgId, true) == 0) // if it is the label/date plugin
                            {
                                blabelDateBrowsePluginFound = true;
                            }
                            else // for anything else
                            {
                                browsePlugins.Add(name, description);
                            }
                        }
                    }

                    if (blabelDateBrowsePluginFound)
                    {
                        // Added under the fixed ProgID and description, whatever casing or
                        // description the registry holds.
                        browsePlugins.Add(m_defaultBrowsePluginProgId, m_defaultBrowsePluginDescription);
                    }
                }
            }
            catch (Exception e)
            {
                NavigatorTrace.Trace.Error("BrowsePluginConfigurator was unable to open RegistryKey {0} for reading : {1}", m_RegKeyBrowsePlugins, e.ToString());
                throw new VELTEVAN.Error.Exception(
                    MakeHResult.Error(FacilityCode.MeldaLixNavigator, (ushort)NavigatorErrors.RegistryReading),
                    Properties.Resources.Error_GetBrowsePlugins, e);
            }

            // Returns an empty dictionary, not null, when the key does not exist.
            return browsePlugins;
        }

        /// <summary>
        /// This function removes a Browse plugin from the registry
        /// </summary>
        /// <param name="progId"></param>
        public void RemovePlugin(string progId)
        {
            try
            {
                RegistryKey local = Registry.LocalMachine;
                // Opened writable; if the key is missing nothing happens and no error is raised.
                RegistryKey regKey = local.OpenSubKey(m_RegKeyBrowsePlugins, true);
                
                if (regKey != null)
                {
                    // The false argument means removing a ProgID that is not registered is not an
                    // error.
                    regKey.DeleteValue(progId, false);
                }
            }
            catch (Exception e)
            {
                NavigatorTrace.Trace.Error("BrowsePluginConfigurator was unable to write to registry key {0} : {1}", m_RegKeyBrowsePlugins, e.ToString());
                throw new VELTEVAN.Error.Exception(
                    MakeHResult.Error(FacilityCode.MeldaLixNavigator, (ushort)NavigatorErrors.RegistryWriting),
                    Properties.Resources.Error_RemoveBrowsePlugin, e);
            }
        }
    }
}
