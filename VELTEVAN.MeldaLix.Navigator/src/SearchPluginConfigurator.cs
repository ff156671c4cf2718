/*
 * Keeps the installed search plugin list as string values under a LocalMachine registry key, with
 * the ProgID as the value name and the description as its data. AddPlugin and RemovePlugin write
 * the key, and GetPlugins reads it into a dictionary with the label/date entry placed last.
 * Registry failures are logged and rethrown as VELTEVAN.Error.Exception with a Navigator HRESULT,
 * keeping the original exception as the inner one.
 */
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
	/// This class provides manipulation of the TR Edge Navigator's Search Plugin List
	/// through the windows registry.
	/// </summary>
	public class SearchPluginConfigurator
	{
        private readonly string m_RegKeySearchPlugins = "Software\\VELTEVAN\\Navigator\\SearchPlugins"; // the registry path we store search plugin names in
        private readonly string m_defaultSearchPluginProgId = "VELTEVAN.MeldaLix.LabelDateBrowse";// this is the label/date browse plugin
        private readonly string m_defaultSearchPluginDescription = "VELTEVAN.MeldaLix.LabelDateBrowse"; // this is the label/date browse plugin

        #region Constructor/Destructor

		/// <summary>
		/// Constructor
		/// </summary>
		public SearchPluginConfigurator()
		{
                       
		}

		~SearchPluginConfigurator()
		{		
		}

        #endregion

        /// <summary>
        /// Add a new plugin to the list.
        /// </summary>
        /// <param name="progId"></param>
        /// <param name="description"></param>
        public void AddPlugin(string progId, string description)
        {
            try
            {
                RegistryKey local = Registry.LocalMachine;
                // CreateSubKey creates the key if it is missing; SetValue then overwrites any
                // existing value with the same ProgID.
                RegistryKey regKey = local.CreateSubKey(m_RegKeySearchPlugins);

                if (regKey != null)
                {
                    regKey.SetValue(progId, description, RegistryValueKind.String);
                }
            }
            catch (Exception e)
            {
                NavigatorTrace.Trace.Error("SearchPluginConfigurator was unable to create registry key {0} : {1}", m_RegKeySearchPlugins, e.ToString());
                throw new VELTEVAN.Error.Exception(
                    MakeHResult.Error(FacilityCode.MeldaLixNavigator, (ushort)NavigatorErrors.RegistryWriting),
                    Properties.Resources.Error_AddSearchPlugin, e);
            }
        }

        /// <summary>
        /// Return a Dictionary filled with each of the installed plugins and their descriptions.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetPlugins()
        {
            bool bsearchDateLabelPluginFound = false;
            Dictionary<string, string> plugins = new Dictionary<string, string>();
            
            try
            {
                RegistryKey local = Registry.LocalMachine;
                // Opened read-only; a missing key returns null and the method returns an empty
                // dictionary.
                RegistryKey regKey = local.OpenSubKey(m_RegKeySearchPlugins);
                
                if (regKey != null)
                {
                    foreach (string name in regKey.GetValueNames())
                    {
                        string description = Convert.ToString(regKey.GetValue(name));
                        // Values with empty data are skipped, including the label/date entry,
                        // which then counts as not installed.
                        if (!string.IsNullOrEmpty(description))
                        {
                            if(string.Compare(name, m_defaultSearchPluginProgId, true) == 0)  // if it is the label/date plugin
                            {
                                bsearchDateLabelPluginFound = true;
                            }
                            else // if it is some other search plugin
                            {
                                // Registry value names are unique, so Add sees no duplicate name
                                // here.
                                plugins.Add(name, description);
                            }
                        }
                    }
                    if (bsearchDateLabelPluginFound)
                    {
                        // The label/date entry is added after every other entry, and its stored
                        // description is replaced by the constant.
                        plugins.Add(m_defaultSearchPluginProgId, m_defaultSearchPluginDescription);
                    }
                }
            }
            catch (Exception e)
            {
                NavigatorTrace.Trace.Error("SearchPluginConfigurator was unable to open RegistryKey {0} for reading : {1}", m_RegKeySearchPlugins, e.ToString());
                throw new VELTEVAN.Error.Exception(
                    MakeHResult.Error(FacilityCode.MeldaLixNavigator, (ushort)NavigatorErrors.RegistryReading),
                    Properties.Resources.Error_GetSearchPlugins, e);
            }

            return plugins;
        }

        /// <summary>
        /// Remove an installed plugin.
        /// </summary>
        /// <param name="progId"></param>
        public void RemovePlugin(string progId)
        {
            try
            {
                RegistryKey local = Registry.LocalMachine;
                // CreateSubKey opens the key writable and creates it if absent; DeleteValue with
                // false does not throw when the value is missing.
                RegistryKey regKey = local.CreateSubKey(m_RegKeySearchPlugins);
                
                if (regKey != null)
                {
                    regKey.DeleteValue(progId, false);
                }
            }
            catch (Exception e)
            {
                NavigatorTrace.Trace.Error("SearchPluginConfigurator was unable to write to registry key {0} : {1}", m_RegKeySearchPlugins, e.ToString());
                throw new VELTEVAN.Error.Exception(
                    MakeHResult.Error(FacilityCode.MeldaLixNavigator, (ushort)NavigatorErrors.RegistryWriting),
                    Properties.Resources.Error_RemoveSearchPlugin, e);
            }
        }
    }
}
