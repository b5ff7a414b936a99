/// <summary>
/// Describes one catalog entry: an identifier, a resource path, a numeric revision, a SHA-256
/// string and an override flag. All properties pass straight through to fields with no validation,
/// so empty or mismatched values are kept as given.
/// </summary>
internal sealed class SettingEntry
{
    public string Id
    {
        get => this.id;
        set => this.id = value;
    }

    public string ResourcePath
    {
        get => this.resourcePath;
        set => this.resourcePath = value;
    }

    public long Revision
    {
        get => this.revision;
        set => this.revision = value;
    }

    public string Sha256
    {
        get => this.sha256;
        set => this.sha256 = value;
    }

    public bool OverrideAllowed
    {
        get => this.overrideAllowed;
        set => this.overrideAllowed = value;
    }

    private string id;
    private string resourcePath;
    private long revision;
    private string sha256;
    private bool overrideAllowed;
}
