using System.CodeDom.Compiler;
using System.Configuration;
using System.Runtime.CompilerServices;

namespace DaXieConvertor.Properties
{
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        static Settings defaultInstance;

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        public Settings()
        {
        }

        static Settings()
        {
            defaultInstance = (Settings)System.Configuration.SettingsBase.Synchronized(new Settings());
        }
    }
}
