/// <summary>
/// Holds one static DeviceSettingsViewModel beside a static object named as a lock.
/// </summary>
public sealed class SharedState
{
    private static readonly object syncRoot;

    private static DeviceSettingsViewModel viewModel;
}
