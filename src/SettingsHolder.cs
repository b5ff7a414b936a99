public class SettingsHolder
{
}
