/// <summary>
/// Release data: version text, URL, notes and a size that may be null.
/// </summary>
public sealed partial class ReleaseInfo
{
    private string version;

    private string url;

    private string notes;

    private ulong? size;
}
