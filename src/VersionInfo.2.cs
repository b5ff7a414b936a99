/// <summary>
/// A record holding one version number that is set only at initialization; two instances with the
/// same number compare equal.
/// </summary>
internal sealed record VersionInfo
{
    public int Version { get; init; }
}
