/// <summary>
/// Pairs a fixed private core index with a display label set at initialization.
/// </summary>
internal sealed class CoreInfo
{
    private readonly int _index;

    public string? Label { get; init; }
}
