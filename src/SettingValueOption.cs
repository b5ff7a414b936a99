public class SettingValueOption
{
}
