/*
 * Static and instance holders of shared state: a regex, a throttle window, a cached type array,
 * three log category values, startup flags with a host bar, a name list, and a current profile
 * beside a semaphore. None of these declarations carries logic, so any order of initialization or
 * use is set by the code that reads them.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading;

internal static class PatternMatcher2
{
    private static readonly Regex pattern;

    /// <summary>
    /// Mutable window counters; each field starts at zero until something assigns it.
    /// </summary>
    private sealed class ThrottleState
    {
        private long windowStart;
        private long interval;
        private int count;
    }
}

internal static class KeyValueDelegates
{
}

internal static class ReflectionCache3
{
    public static readonly Type[] Types;
}

[Frozen]
internal static class LogEntryCatalog
{
    public static readonly StringValue PrimaryCategory;
    public static readonly StringValue SecondaryCategory;
    public static readonly StringValue TertiaryCategory;
}

internal sealed class StartupTasks
{
    /// <summary>
    /// Static, so both flags are shared by every instance and default to false.
    /// </summary>
    public static bool IsInitialized;
    public static bool IsRunning;
    public static ActionBar Host;
}

internal static class KnownNames2
{
    private static readonly string[] names;
}

internal sealed class NullableConverters
{
}

public static class DoubleDelegates
{
}

internal sealed class ProfileCache
{
    public static NavigationVisibility CurrentProfile;

    /// <summary>
    /// Static, so one semaphore is shared by all callers of this class.
    /// </summary>
    private static readonly SemaphoreSlim gate;
}

internal static class VisualTreeHelpers
{
}
