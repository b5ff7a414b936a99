/// <summary>
/// Pairs a preset name with a source string, both set at initialization.
/// </summary>
internal sealed class CurvePreset
{
    public string Name { get; init; }

    public string Source { get; init; }
}
