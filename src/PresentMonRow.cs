/// <summary>
/// A frame-metric row with a name, baseline and loaded strings, and an init-only key.
/// </summary>
internal sealed class PresentMonRow
{
    public string Name { get; }
    public string Baseline { get; }
    public string Loaded { get; }
    public string Key { get; init; }
}
