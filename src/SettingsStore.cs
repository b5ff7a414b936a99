public class SettingsStore
{
}
