internal sealed class SettingsController : SettingsViewModelBase
{
    private SettingViewModel setting;
    private ToggleItem toggle;
}
