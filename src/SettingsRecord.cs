public class SettingsRecord
{
}
