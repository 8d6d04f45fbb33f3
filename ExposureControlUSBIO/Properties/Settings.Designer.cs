namespace com.bridenia.iAG.IO.ExposureControlUSBIO.Properties
{
    using System.CodeDom.Compiler;
    using System.Configuration;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0"), CompilerGenerated]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings) SettingsBase.Synchronized(new Settings()));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [DefaultSettingValue("False"), DebuggerNonUserCode, UserScopedSetting]
        public bool IsDoneUpdated
        {
            get
            {
                return (bool) this["IsDoneUpdated"];
            }
            set
            {
                this["IsDoneUpdated"] = value;
            }
        }

        [DefaultSettingValue("0"), DebuggerNonUserCode, UserScopedSetting]
        public int ParamNum
        {
            get
            {
                return (int) this["ParamNum"];
            }
            set
            {
                this["ParamNum"] = value;
            }
        }
    }
}
