using System.CodeDom.Compiler;
using System.Resources;

namespace CyroBex.Properties
{
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        public static Settings Default => defaultInstance;

        private static Settings defaultInstance = (Settings)Synchronized(new Settings());
    }
}
