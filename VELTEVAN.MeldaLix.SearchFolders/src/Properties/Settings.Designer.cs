namespace VELTEVAN.MeldaLix.SearchFolders.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string MachineFoldersFile {
            get {
                return ((string)(this["MachineFoldersFile"]));
            }
            set {
                this["MachineFoldersFile"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string SystemFoldersFile {
            get {
                return ((string)(this["SystemFoldersFile"]));
            }
            set {
                this["SystemFoldersFile"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string UserFoldersFile {
            get {
                return ((string)(this["UserFoldersFile"]));
            }
            set {
                this["UserFoldersFile"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.SettingsProvider(typeof(VELTEVAN.Configuration.RegistryPolicySettingsProvider))]
        public bool CanManageSearchFolders {
            get {
                return ((bool)(this["CanManageSearchFolders"]));
            }
            set {
                this["CanManageSearchFolders"] = value;
            }
        }
    }
}
