/*
 * Stores settings-provider values as XML text elements in one of three files chosen per property.
 * Application-scoped values go under the common application data folder. User-scoped values go
 * under the roaming or the local application data folder, depending on whether the property
 * carries a SettingsManageabilityAttribute. Each file is loaded on first use and its XmlDocument
 * is kept for the provider's lifetime, so later reads never see changes made to the file on disk.
 * SetPropertyValues writes dirty values into these cached documents, then saves only the scopes
 * SetValue marked modified and clears their flags.
 */
using System;
using System.Configuration;
using System.Xml;
using System.Windows.Forms;
using System.IO;

namespace VELTEVAN.Configuration
{
    /// <summary>
    /// Each scope has its own cached document and modified flag. A document is null until
    /// GetSettingsFile(bool, bool) first loads it, and a flag is true only between a SetValue and
    /// the next save.
    /// </summary>
    public class FileSettingsProvider : SettingsProvider
    {
        /// <summary>
        /// This is the root element name. It is used both in the XPath lookups and as the root of
        /// documents built from scratch.
        /// </summary>
        const string SettingsRoot = "VELTEVANSettings";
        XmlDocument m_settingsApplication = null;
        XmlDocument m_settingsRoaming = null;
        XmlDocument m_settingsLocal = null;
        bool m_modifiedApplication = false;
        bool m_modifiedRoaming = false;
        bool m_modifiedLocal = false;

        public override string ApplicationName
        {
            get 
            {
                // For example, "VELTEVAN Editor" loses its prefix to become " Editor", and the
                // final Trim makes it "Editor".
                string appName = Application.ProductName.Trim();

                // Settings providers are not consistent with their handling of product names.
                // Since we can't depend on this, we will force all product names to align
                // with how these providers expect them to be.
                if (appName.StartsWith("VELTEVAN"))
                    appName = appName.Substring(8);
                else if (appName.StartsWith("ObviTia"))
                    appName = appName.Substring(7);
                
                // A product name that is exactly the prefix, such as "ObviTia", ends up empty
                // here, so the executable's file name is used instead.
                if (appName.Length == 0)
                    appName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
                
                return appName.Trim();
            }
            set
            {
                // Nothing to do, not supported.
            }
        }

        /// <summary>
        /// The provider registers under ApplicationName rather than under the supplied name, so its
        /// name follows the product name.
        /// </summary>
        public override void Initialize(string name, System.Collections.Specialized.NameValueCollection col)
        {
            // Ignore incoming name, all files settings go in configuration items under VELTEVAN
            base.Initialize(this.ApplicationName, col);
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection props)
        {
            SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();

            foreach (SettingsProperty setting in props)
            {
                SettingsPropertyValue value = new SettingsPropertyValue(setting);
                // The value was just read from the file, so marking it clean keeps it from being
                // written back on the next save unless it changes.
                value.IsDirty = false;
                // This is always a string; the settings base class turns it into the property's
                // type according to SerializeAs.
                value.SerializedValue = GetValue(setting);
                values.Add(value);
            }

            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection propvals)
        {
            // Iterate through the settings to be stored
            foreach (SettingsPropertyValue setting in propvals)
            {
                // Skipping clean values means that a save with no changes neither sets a flag nor
                // rewrites any file.
                if (setting.IsDirty)
                    SetValue(setting);
            }

            // Update any modified settings
            if (m_modifiedApplication)
            {
                // Passing create as true makes sure the company folder exists before Save writes
                // into it.
                m_settingsApplication.Save(GetSettingsFilePath(true, false, true));
                m_modifiedApplication = false;
            }

            if (m_modifiedRoaming)
            {
                m_settingsRoaming.Save(GetSettingsFilePath(false, true, true));
                m_modifiedRoaming = false;
            }

            if (m_modifiedLocal)
            {
                m_settingsLocal.Save(GetSettingsFilePath(false, false, true));
                m_modifiedLocal = false;
            }
        }

        private bool IsUserScoped(SettingsProperty prop)
        {
            foreach (System.Collections.DictionaryEntry de in prop.Attributes)
            {
                // The type match is exact, so any property without exactly this attribute counts
                // as application scope.
                if (de.Value.GetType() == typeof(System.Configuration.UserScopedSettingAttribute))
                    return true;
            }
            return false;
        }

        private bool IsRoaming(SettingsProperty prop)
        {
            foreach (System.Collections.DictionaryEntry de in prop.Attributes)
            {
                if (de.Value.GetType() == typeof(SettingsManageabilityAttribute))
                    return true;
            }
            return false;
        }

        private string GetValue(SettingsProperty setting)
        {
            string value = "";

            try
            {
                bool roaming = false;
                // Application scope is decided first, and roaming is only considered for user
                // scope.
                bool applicationSettings = !IsUserScoped(setting);

                if (!applicationSettings)
                    roaming = IsRoaming(setting);

                // For a setting named WindowWidth, this selects "VELTEVANSettings/WindowWidth". If
                // that element is missing, SelectSingleNode returns null and InnerText throws,
                // which sends control to the catch.
                value = GetSettingsFile(applicationSettings, roaming).SelectSingleNode(SettingsRoot + "/" + setting.Name).InnerText;
            }
            catch (Exception)
            {
                // Any failure gives the property's default as text, or an empty string when it has
                // no default.
                if (setting.DefaultValue != null)
                    value = setting.DefaultValue.ToString();
            }

            return value;
        }

        private void SetValue(SettingsPropertyValue setting)
        {
            bool roaming = false;
            bool applicationSettings = !IsUserScoped(setting.Property);
            if (!applicationSettings)
                roaming = IsRoaming(setting.Property);

            XmlDocument settings = GetSettingsFile(applicationSettings, roaming);

            XmlNode element = settings.SelectSingleNode(SettingsRoot + "/" + setting.Name);
            // A setting with no element yet gets a new one added under the document's root
            // element.
            if (element == null)
            {
                // Create a new element node
                element = settings.CreateElement(setting.Name);
                settings.DocumentElement.AppendChild(element);
            }

            // Update element's value accordingly with setting being modified (a null value as
            // empty text)...
            element.InnerText = Convert.ToString(setting.SerializedValue);

            // The flag chosen here follows the same order as the file chosen above, so the save in
            // SetPropertyValues hits the matching path.
            if (applicationSettings)
                m_modifiedApplication = true;
            else if (roaming == true)
                m_modifiedRoaming = true;
            else
                m_modifiedLocal = true;
        }

        private XmlDocument GetSettingsFile(string path)
        {
            XmlDocument settings = new XmlDocument();
            // With no resolver, loading never fetches external DTDs or entities.
            settings.XmlResolver = null;

            try
            {
                // A missing file, an unreadable file or malformed XML all land in the catch.
                settings.Load(path);
            }
            catch (Exception)
            {
                // If anything goes wrong here, we'll just create a new document from
                // scratch - Load errors will be handled by generating default settings
                XmlDeclaration x = settings.CreateXmlDeclaration("1.0", "utf-8", string.Empty);
                settings.AppendChild(x);

                // The fresh document holds only the empty root element. It stays in memory and is
                // written only if a value in its scope is later set.
                XmlNode e = settings.CreateNode(XmlNodeType.Element, SettingsRoot, "");
                settings.AppendChild(e);
            }

            return settings;
        }

        private string GetSettingsFilePath(bool applicationSettings, bool roaming, bool create)
        {
            Environment.SpecialFolder folder;

            if (applicationSettings)
                folder = Environment.SpecialFolder.CommonApplicationData;
            else if (roaming)
                folder = Environment.SpecialFolder.ApplicationData;
            else
                folder = Environment.SpecialFolder.LocalApplicationData;

            // For user scope on a roaming profile, this gives the roaming AppData folder with the
            // company name appended.
            string dataPath = Path.Combine(Environment.GetFolderPath(folder), Application.CompanyName);
            if (create)
            {
                // Reads pass create as false, so looking up a value never creates folders.
                if (!Directory.Exists(dataPath))
                    Directory.CreateDirectory(dataPath);
            }

            // Appending to the combined path gives, for example, ...\Company\Editor.settings.
            dataPath = Path.Combine(dataPath, this.ApplicationName) + ".settings";

            return dataPath;
        }

        /// <summary>
        /// The file is loaded once per scope and the document kept, so every SetValue of a batch
        /// changes the one document that SetPropertyValues saves.
        /// </summary>
        private XmlDocument GetSettingsFile(bool applicationSettings, bool roaming)
        {
            XmlDocument settings = null;
            
            // Each branch loads its file once and then returns the same cached document.
            if (applicationSettings)
            {
                if (m_settingsApplication == null)
                    m_settingsApplication = GetSettingsFile(GetSettingsFilePath(applicationSettings, roaming, false));
                settings = m_settingsApplication;
            }
            else if (roaming == true)
            {
                if (m_settingsRoaming == null)
                    m_settingsRoaming = GetSettingsFile(GetSettingsFilePath(applicationSettings, roaming, false));
                settings = m_settingsRoaming;
            }
            else
            {
                if (m_settingsLocal == null)
                    m_settingsLocal = GetSettingsFile(GetSettingsFilePath(applicationSettings, roaming, false));
                settings = m_settingsLocal;
            }

            return settings;
        }
    }
}
