/// <summary>
/// Pairs a LogicalCoreMapping with a Baseline flag, both fixed once the object is built.
/// </summary>
internal sealed class ComparisonContext {
    public LogicalCoreMapping Core { get; init; }
    public bool Baseline { get; init; }
}
