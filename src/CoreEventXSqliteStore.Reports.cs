/*
 * Bundles one benchmark history entry: run status, system and hardware info, CPU, GPU and memory
 * sets, scores, latency, display, diagnostics, version and image comparisons, and notes. The
 * public properties are init-only, so they are set once, through an object initializer or a
 * constructor, and are fixed after that. The profile field is the only non-readonly field, so it
 * is the only stored part that can change after construction.
 */
using System.Text.Json;

internal sealed class HistoryItem {
    private readonly RunStatus summary;
    private readonly SystemInfo2 systemInfo;
    private readonly BenchmarkScores scores;
    private readonly ThresholdSet cpu;
    private readonly ConverterSet gpu;
    private readonly ThresholdSet memory;
    private readonly ScoreRecord scoreRecord;
    private readonly VersionComparison versionComparison;
    private readonly LatencyBenchmark latency;
    private readonly DisplayInfo3 display;
    private readonly DiagnosticReport diagnostics;
    private readonly HardwareSnapshot hardware;
    private SystemProfile profile;
    private readonly ImageComparison imageComparison;
    private readonly BenchmarkSummary score;
    private readonly BenchmarkSummary baselineScore;
    private readonly string notes;

    public RunStatus Summary { get; init; }
    public ThresholdSet Cpu { get; init; }
    public ConverterSet Gpu { get; init; }
    public DisplayInfo3 Display { get; init; }
    public BenchmarkSummary Score { get; init; }
}
