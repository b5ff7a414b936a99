/// <summary>
/// Records a versioned, named benchmark state together with its source and details; only State is
/// exposed, and it is settable only through init.
/// </summary>
internal sealed class StateSnapshot3 {
    private readonly int version;
    private readonly string name;
    private readonly BenchmarkState3 state;
    private readonly StateSource source;
    private readonly string details;

    public BenchmarkState3 State { get; init; }
}
