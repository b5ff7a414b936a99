/// <summary>
/// One installation that a launch shortcut starts: its folder, where it was found, and the launch
/// parameters chosen for it.
/// </summary>
public class DeviceDescriptor2
{
    public string InstanceId { get; set; }

    public string Source { get; set; }

    public LaunchParameters Parameters { get; } = new LaunchParameters();
}
