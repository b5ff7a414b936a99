/// <summary>
/// Mutable profile settings: theme, language, profile name, last version and data path.
/// </summary>
public sealed class ProfileSettings
{
    private AppTheme _theme;
    private LanguageCode _language;
    private string _profileName;
    private string _lastVersion;
    private string _dataPath;
}
