/// <summary>
/// Process-wide static string slots and seven lock objects, plus a loaded flag and a readonly
/// source key.
/// </summary>
internal sealed class SystemInfoProbe
{
    static bool isLoaded;
    static string? primaryName;
    static string? fallbackName;

    static object primaryLock = new();
    static object secondaryLock = new();

    static string? secondaryName;

    static object thirdLock = new();

    static string? thirdName;

    static object fourthLock = new();

    static string? fourthName;

    static object fifthLock = new();

    static readonly object sixthLock = new();

    static string? sixthName;

    static readonly object seventhLock = new();

    static string? seventhName;

    /// <summary>
    /// Readonly, so it is set only by the static initializer or the static constructor.
    /// </summary>
    static readonly string sourceKey;
}
