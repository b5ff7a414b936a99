public class StoreSettingsViewModel
{
}
