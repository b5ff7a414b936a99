public enum SettingsDisplayMode
{
}
