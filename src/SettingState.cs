public enum SettingState
{
}
