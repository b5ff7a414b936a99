/// <summary>
/// Maps a benchmark settings object whose keys, given by SerializedName, are transition, warmup,
/// cpu, gpu, combined, calibration, and three latency stages: warmup, baseline and loaded. Every
/// value is an int, so a property that is never set keeps the default of zero, and fractional
/// values can't be held.
/// </summary>
internal sealed class BenchmarkTimings
{
    [SerializedName("transition")]
    public int TransitionCount
    {
        get;
        set;
    }
    [SerializedName("warmup")]
    public int WarmupCount
    {
        get;
        set;
    }
    [SerializedName("cpu")]
    public int Cpu
    {
        get;
        set;
    }
    [SerializedName("gpu")]
    public int Gpu
    {
        get;
        set;
    }
    [SerializedName("combined")]
    public int CombinedCount
    {
        get;
        set;
    }
    [SerializedName("calibration")]
    public int CalibrationCount
    {
        get;
        set;
    }
    [SerializedName("latency_warmup")]
    public int LatencyWarmupCount
    {
        get;
        set;
    }
    [SerializedName("latency_baseline")]
    public int LatencyBaselineCount
    {
        get;
        set;
    }
    [SerializedName("latency_loaded")]
    public int LatencyLoadedCount
    {
        get;
        set;
    }
}
