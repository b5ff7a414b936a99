/// <summary>
/// Static registry holding a store, a progress tracker, a catalog, a platform reader and an
/// initialized flag.
/// </summary>
public static class ProviderRegistry
{
    private static HardwareSettingsStore _store;
    private static ProgressTracker _progress;
    private static CatalogCache _catalog;
    private static PlatformReader _platform;
    private static bool _initialized;
}
