namespace IxvoZa.Properties;

using System.CodeDom.Compiler;
using System.Configuration;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.4.0.0")]
internal sealed class Settings : ApplicationSettingsBase
{
    private static Settings defaultInstance;
}
