internal sealed class SettingsController : SettingsViewModelBase
{
    private SettingViewModel setting;
    private ToggleItem toggle;

    protected override void OnValueChanged(object value)
    {
        if (value is SettingViewModel changedSetting)
        {
            setting = changedSetting;
        }
        else if (value is ToggleItem changedToggle)
        {
            toggle = changedToggle;
        }
    }
}
