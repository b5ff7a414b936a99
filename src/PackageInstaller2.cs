public sealed class PackageInstaller2 : IPackageDownloader
{
    private readonly string workingDirectory;
}
