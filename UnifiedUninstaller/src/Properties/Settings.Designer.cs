namespace UnifiedUninstaller.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SkipKillTasks {
            get {
                return ((bool)(this["SkipKillTasks"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SkipRemoveServices {
            get {
                return ((bool)(this["SkipRemoveServices"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SkipUninstallByMsi {
            get {
                return ((bool)(this["SkipUninstallByMsi"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SkipRemoveUninstallKeys {
            get {
                return ((bool)(this["SkipRemoveUninstallKeys"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SkipRemoveKeys {
            get {
                return ((bool)(this["SkipRemoveKeys"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SkipRemoveUserKeys {
            get {
                return ((bool)(this["SkipRemoveUserKeys"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SkipRemoveGlobalFolder {
            get {
                return ((bool)(this["SkipRemoveGlobalFolder"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SkipRemoveFolders {
            get {
                return ((bool)(this["SkipRemoveFolders"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SkipRemoveUserFolders {
            get {
                return ((bool)(this["SkipRemoveUserFolders"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SkipRemoveInstallDir {
            get {
                return ((bool)(this["SkipRemoveInstallDir"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Tippee.exe</string>\r\n  <string>VELTEVAN.MeldaLix.SearchFolders.exe</string>\r\n  <string>Glossary2QN.exe</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection TasksToKill {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["TasksToKill"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>/x VELTEVANPlayback.msi</string>\r\n  <string>/x VELTEVANReporter.msi</string>\r\n  <string>/x VELTEVANLogNotes.msi</string>\r\n  <string>/x VELTEVANMonitor.msi</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection UninstallStrings {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["UninstallStrings"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>VELTEVANPlayback</string>\r\n  <string>VELTEVANReporter</string>\r\n  <string>VELTEVANLogNotes</string>\r\n  <string>VELTEVANMonitor</string>\r\n  <string>VELTEVANUnifiedUninstaller</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection UninstallKeysToRemove {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["UninstallKeysToRemove"]));
            }
        }
    }
}
