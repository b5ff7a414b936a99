public enum SettingSource
{
}
