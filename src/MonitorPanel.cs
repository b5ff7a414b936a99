internal sealed class MonitorPanel : SettingsViewModelBase
{
    private DeviceAffinityViewModel affinity;
}
