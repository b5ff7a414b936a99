/// <summary>
/// Carries one display version string, settable only during object initialization.
/// </summary>
internal sealed class VersionInfo
{
    public string DisplayVersion { get; init; }
}
