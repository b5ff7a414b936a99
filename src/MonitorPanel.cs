internal sealed class MonitorPanel : SettingsViewModelBase
{
    private DeviceAffinityViewModel affinity;

    protected override void OnValueChanged(object value) => affinity = value as DeviceAffinityViewModel;
}
