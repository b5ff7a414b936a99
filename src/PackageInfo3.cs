internal sealed class PackageInfo3
{
    private readonly string name;
    private readonly string version;
    private readonly string publisher;
    private readonly long size;
}
