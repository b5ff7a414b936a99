public class SettingsSnapshot
{
}
