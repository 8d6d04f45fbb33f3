/*
 * Exposes the plugin's five user-scoped settings as typed properties over the
 * ApplicationSettingsBase store, each read and written by key through the indexer. Default is a
 * single instance wrapped by ApplicationSettingsBase.Synchronized, so all plugin code shares one
 * set of values. IsDoneUpdated starts false, which lets the plugin run Upgrade once.
 */
namespace com.bridenia.iAG.IO.ExposureControlSerialPort.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Created once when the class is first used; Synchronized returns a wrapper whose indexer
        /// access is synchronized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsDoneUpdated {
            get {
                // The cast expects a stored bool; the DefaultSettingValue attribute supplies False
                // when no user value exists yet.
                return ((bool)(this["IsDoneUpdated"]));
            }
            set {
                this["IsDoneUpdated"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ComPortName {
            get {
                // Defaults to the empty string, which Connect treats as "use the first listed
                // port".
                return ((string)(this["ComPortName"]));
            }
            set {
                this["ComPortName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsUseRTS {
            get {
                // Defaults to True, so RTS drives the shutter unless the user unchecks it.
                return ((bool)(this["IsUseRTS"]));
            }
            set {
                this["IsUseRTS"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsUseDTR {
            get {
                // Defaults to False, so DTR stays untouched unless enabled.
                return ((bool)(this["IsUseDTR"]));
            }
            set {
                this["IsUseDTR"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsUseActiveLow {
            get {
                // Defaults to False, meaning shutter on is the true level.
                return ((bool)(this["IsUseActiveLow"]));
            }
            set {
                this["IsUseActiveLow"] = value;
            }
        }
    }
}
