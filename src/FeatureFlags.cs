/// <summary>
/// Two public static bool switches, UseFastPath and UseCache, both false until set.
/// </summary>
internal sealed class FeatureFlags
{
    public static bool UseFastPath;
    public static bool UseCache;
}
