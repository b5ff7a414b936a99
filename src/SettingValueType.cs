public enum SettingValueType
{
}
