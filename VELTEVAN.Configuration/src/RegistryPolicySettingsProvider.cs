/*
 * Reads policy settings from Software\Policies\VELTEVAN\<application>, reusing the base registry
 * provider's choice of HKCU or HKLM by scope. Keys are handed out only for reads, and only when
 * the native check reports group policy enabled. A write gets a null key, so the base
 * SetPropertyValues skips it.
 */
using System;
using VELTEVAN.Configuration;
using Microsoft.Win32;
using System.Configuration;
using System.Collections.Specialized;
using System.Runtime.InteropServices;

namespace VELTEVAN.Configuration
{
    public class RegistryPolicySettingsProvider : RegistrySettingsProvider
    {
        /// <summary>
        /// A null value here means the check has not run yet, and the answer is then cached for
        /// this instance.
        /// </summary>
        private bool? _groupPolicyEnabled;

        [DllImport("VELTEVANGroupPolicy.dll", CharSet = CharSet.Unicode)]
        static extern int IsGroupPolicyEnabled(string application);

        public override void Initialize(string name, NameValueCollection col)
        {
            if (string.IsNullOrEmpty(name))
                name = "RegistryPolicySettingsProvider";

            base.Initialize(name, col);
        }

        protected override string GetSubKeyPath()
        {
            // For ApplicationName "Editor", this gives Software\Policies\VELTEVAN\Editor.
            return @"Software\Policies\VELTEVAN\" + ApplicationName;
        }

        protected override RegistryKey OpenRegKey(SettingsProperty prop, bool forWrite)
        {
            RegistryKey baseKey = null;

            // Policy settings are read-only, so opening is disabled for write.
            if (GroupPolicyEnabled && !forWrite)
                baseKey = base.OpenRegKey(prop, forWrite);

            return baseKey;                
        }

        private bool GroupPolicyEnabled
        {
            get
            {
                if (_groupPolicyEnabled == null)
                {
                    try
                    {
                        // Any failure, such as the DLL failing to load, is cached as false, so the
                        // call is never retried.
                        _groupPolicyEnabled = IsGroupPolicyEnabled(ApplicationName) != 0;
                    }
                    catch (Exception)
                    {
                        _groupPolicyEnabled = false;
                    }
                }
                return _groupPolicyEnabled.Value;
            }
        }
    }
}
