internal sealed class WorkerAdapter : SettingsViewModelBase
{
    private DeviceEntry2 entry;
}
