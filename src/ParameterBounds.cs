/// <summary>
/// Keeps optional hard and soft lower and upper bounds, a decimals count and an integer step
/// privately, exposing only a reason and a source.
/// </summary>
internal sealed class ParameterBounds
{
    private readonly double? lowerBound;
    private readonly double? upperBound;
    private readonly double? softLowerBound;
    private readonly double? softUpperBound;
    private readonly int decimals;
    private readonly int step;

    public string Reason { get; init; }

    public string Source { get; init; }
}
