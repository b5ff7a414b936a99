/// <summary>
/// Pairs a label source with the display name that callers can read.
/// </summary>
internal sealed class LocalizedLabel
{
    private readonly LabelSource _source;
    private readonly string _displayName;

    public string DisplayName => _displayName;
}
