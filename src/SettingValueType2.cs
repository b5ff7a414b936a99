public class SettingValueType2
{
}
