public sealed class ServiceHost : IPackageFilter
{
    private ILogSink2 logger;

    /// <summary>
    /// Matches the Windows service host, svchost.exe, wherever it runs from.
    /// </summary>
    public bool Matches(ExecutableInfo2 executable) => string.Equals(System.IO.Path.GetFileName(executable.ExecutablePath), "svchost.exe", System.StringComparison.OrdinalIgnoreCase);
}
