/// <summary>
/// Holds an optional score and RangeSettings for CPU, baseline, loaded, memory, disk, network and
/// GPU latency.
/// </summary>
internal sealed class LatencyBenchmark
{
    private readonly RangeSettings _memoryLatency;
    private readonly RangeSettings _diskLatency;
    private readonly RangeSettings _networkLatency;
    private readonly RangeSettings _gpuLatency;

    public double? Score { get; init; }

    public RangeSettings Cpu { get; init; }

    public RangeSettings BaselineLatency { get; init; }

    public RangeSettings LoadedLatency { get; init; }
}
