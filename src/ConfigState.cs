/// <summary>
/// Static class with one nullable bool field, which starts out null.
/// </summary>
public static class ConfigState
{
    private static bool? _cachedState;
}
