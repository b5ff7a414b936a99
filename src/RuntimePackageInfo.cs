/// <summary>
/// One runtime installer as the server's "runtimes" file lists it: its architecture, the latest
/// version, where the installer is (relative addresses are on the server) and its SHA-512 hash.
/// </summary>
public class RuntimePackageInfo
{
    public string ArchitectureId { get; set; }

    public string ArchitectureDisplayName { get; set; }

    public string Version { get; set; }

    public string DownloadUrl { get; set; }

    public string Sha512 { get; set; }
}
