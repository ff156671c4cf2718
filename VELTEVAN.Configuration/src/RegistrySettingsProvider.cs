using System;
using System.Configuration;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Collections.Specialized;

namespace VELTEVAN.Configuration
{
    /// <summary>
    /// Settings provider that keeps values under Software\VELTEVAN\&lt;product&gt;, in HKCU for
    /// user scope and HKLM for application scope.
    /// </summary>
    public class RegistrySettingsProvider : SettingsProvider
    {
        private string m_product;

        public RegistrySettingsProvider()
        {
            m_product = Application.ProductName.Trim();

            // Use only the portion of the product name after the last space character.
            int start = m_product.LastIndexOf(" ");
            // Example: "Acme Tools Viewer" becomes "Viewer". A name without spaces is kept whole.
            if (start >= 0) m_product = m_product.Substring(start + 1);

            // Settings providers are not consistent with their handling of product names.
            // Since we can't depend on this, we will force all product names to align
            // with how these providers expect them to be.
            if (m_product.StartsWith("VELTEVAN"))
                m_product = m_product.Substring(8);
            else if (m_product.StartsWith("ObviTia"))
                m_product = m_product.Substring(7);

            m_product = m_product.Trim();
        }

        public override string ApplicationName
        {
            get { return m_product; }
            set { }
        }

        public override void Initialize(string name, System.Collections.Specialized.NameValueCollection col)
        {
            // A default name is needed because base.Initialize rejects a null or empty name.
            if (string.IsNullOrEmpty(name))
                name = "RegistrySettingsProvider";

            base.Initialize(name, col);
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection propvals)
        {
            foreach (SettingsPropertyValue value in propvals)
            {
                // OpenRegKey returns null where a subclass cannot write (the policy key). A null
                // value is stored as empty text, as the registry takes no null.
                RegistryKey key = value.IsDirty ? OpenRegKey(value.Property, true) : null;
                if (key != null)
                    key.SetValue(value.Name, value.SerializedValue ?? "");
            }
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection props)
        {
            SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();

            // Iterate through the settings to be retrieved
            foreach (SettingsProperty setting in props)
            {
                SettingsPropertyValue value = new SettingsPropertyValue(setting);
                value.IsDirty = false;

                // Determine where to get the setting from
                object registryValue = null;
                RegistryKey key = OpenRegKey(setting, false);
                if (key != null)
                {
                    // This opens the key a second time, and neither handle is closed.
                    registryValue = OpenRegKey(setting, false).GetValue(setting.Name);
                }

                // If the user setting is not found, try to retrieve an application setting if available
                if (registryValue == null && IsUserScoped(setting) == true)
                {
                    // A user setting with no HKCU value falls back to the HKLM value under the
                    // same subkey, so machine-wide values act as defaults.
                    key = Registry.LocalMachine.OpenSubKey(GetSubKeyPath());
                    if (key != null)
                        registryValue = key.GetValue(setting.Name);
                }

                // A value found is deserialized by the settings base class, or assigned directly
                // when ProviderSpecific; with none the property keeps its default.
                if (registryValue != null)
                {
                    value.SerializedValue = registryValue;
                    if (value.Property.SerializeAs == SettingsSerializeAs.ProviderSpecific)
                        value.PropertyValue = registryValue;
                }

                values.Add(value);
            }

            return values;
        }

        /// <summary>
        /// A read returns null when the subkey is absent. A write creates the subkey.
        /// </summary>
        protected virtual RegistryKey OpenRegKey(SettingsProperty prop, bool forWrite)
        {
            RegistryKey baseKey;

            if (IsUserScoped(prop))
                baseKey = Registry.CurrentUser;
            else
                baseKey = Registry.LocalMachine;

            if (forWrite)
                baseKey = baseKey.CreateSubKey(GetSubKeyPath());
            else
                baseKey = baseKey.OpenSubKey(GetSubKeyPath());

            return baseKey;
        }

        private bool IsUserScoped(SettingsProperty prop)
        {
            foreach (System.Collections.DictionaryEntry de in prop.Attributes)
            {
                if (de.Value.GetType() == typeof(UserScopedSettingAttribute))
                    return true;
            }
            return false;
        }

        protected virtual string GetSubKeyPath()
        {
            return @"Software\VELTEVAN\" + ApplicationName;
        }
    }
}
