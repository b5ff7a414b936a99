/// <summary>
/// Two data holders: a static skipped verification status, and process, executable and registry
/// path names.
/// </summary>
public sealed class ResourceHolder
{
    public static readonly ChecksumVerificationStatus Skipped;
}

public sealed class PluginManifest2
{
    private readonly string processName;
    private readonly string executableName;
    private readonly string registryPath;
}
