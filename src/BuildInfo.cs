internal sealed class BuildInfo
{
    private static readonly string current;
    private readonly string version;
    private readonly string revision;
    private readonly string buildDate;
}
