/// <summary>
/// Stores the changed value as a DeviceEntry2, or null when it is any other type.
/// </summary>
internal sealed class WorkerAdapter : SettingsViewModelBase
{
    private DeviceEntry2 entry;

    protected override void OnValueChanged(object value) => entry = value as DeviceEntry2;
}
