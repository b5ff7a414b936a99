/// <summary>
/// Immutable power plan entry: a name, a GUID kept as text, and an enabled flag (the active plan).
/// </summary>
internal sealed class PowerScheme
{
    private readonly string name;
    private readonly string guid;
    private readonly bool isEnabled;

    public PowerScheme(string name, string guid, bool isEnabled)
    {
        this.name = name;
        this.guid = guid;
        this.isEnabled = isEnabled;
    }

    public string Name => name;

    public string Guid => guid;

    public bool IsEnabled => isEnabled;
}
