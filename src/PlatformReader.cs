/// <summary>
/// ConfiguredService subclass holding a hardware settings store, a progress tracker and a resource
/// loader.
/// </summary>
public sealed class PlatformReader : ConfiguredService
{
    private readonly HardwareSettingsStore settingsStore;

    private readonly ProgressTracker progress;

    private readonly ResourceLoader resources;
}
