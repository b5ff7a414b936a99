#nullable disable
public sealed class RuntimeState
{
    public static volatile nint NativeHandle;
    public static volatile bool IsShuttingDown;
    private static object _syncRoot;
}
