/// <summary>
/// Static state for a single timer: a fixed interval, a map from method handles to names, a lock
/// object, and an integer running flag.
/// </summary>
internal static class ScheduledPoller
{
    private static readonly System.TimeSpan interval;
    private static readonly System.Collections.Generic.Dictionary<System.RuntimeMethodHandle, string> methodNames;
    private static readonly object syncRoot;
    private static System.Threading.Timer timer;
    private static int running;
}
