internal sealed class EnvironmentProbe
{
    private static bool _probed;

    private static string _systemName;

    private static string _systemVersion;

    private static object _systemInfo;

    private static object _hardwareInfo;

    private static string _cpuName;

    private static object _cpuLock;

    private static string _gpuName;

    private static object _gpuLock;

    private static string _driveName;

    private static object _driveLock;

    private static readonly object _pathLock;

    private static string _installPath;

    private static readonly object _nameLock;

    private static string _userName;

    private static readonly string _defaultRoot;
}
