using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Configuration;

namespace DorvoVan
{
    [CompilerGenerated()]
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class UserSettings : ApplicationSettingsBase
    {

        private static UserSettings defaultInstance = ((UserSettings)(SettingsBase.Synchronized(new UserSettings())));

        public static UserSettings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPAddress
        {
            get
            {
                return ((string)(this["IPAddress"]));
            }
            set
            {
                this["IPAddress"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoConnect
        {
            get
            {
                return ((bool)(this["AutoConnect"]));
            }
            set
            {
                this["AutoConnect"] = value;
            }
        }
    }
}
