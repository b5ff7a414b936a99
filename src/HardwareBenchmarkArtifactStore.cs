/*
 * Defines the stored shapes for benchmark runs: a policy naming the artifact files each workflow
 * needs, a run report, per-phase counts, and a remote run client with its fixed settings. Each
 * serialized property carries its key through SerializedName, so stored data must use those
 * snake_case keys, not the C# property names. The nullable lists and strings have no default
 * value, so code reading them must allow for null.
 */
using System;
using System.Collections.Generic;
using System.Threading;

/// <summary>
/// Sorts artifact file names into benchmark, reanalysis and self-check requirements plus optional
/// files. Each list is nullable and has no default. The extra-file policy and the two markers are
/// plain strings.
/// </summary>
internal sealed class ArtifactPolicy
{
    [SerializedName("benchmark_required")]
    public List<string>? BenchmarkRequiredFiles { get; set; }

    [SerializedName("reanalysis_required")]
    public List<string>? ReanalysisRequiredFiles { get; set; }

    [SerializedName("self_check_required")]
    public List<string>? SelfCheckRequiredFiles { get; set; }

    [SerializedName("optional")]
    public List<string>? OptionalFiles { get; set; }

    [SerializedName("extra_file_policy")]
    public string? ExtraFilePolicy { get; set; }

    [SerializedName("complete_marker")]
    public string? CompleteMarker { get; set; }

    [SerializedName("incomplete_marker")]
    public string? IncompleteMarker { get; set; }
}

/// <summary>
/// Only schema_version is serialized without a precision setting. Every other section is nullable
/// and tagged with EntrySource.Ignore.
/// </summary>
internal sealed class RunReport
{
    [SerializedName("schema_version")]
    public string? SchemaVersion { get; set; }

    [SerializedName("presentation", Precision = EntrySource.Ignore)]
    public PresentSettings? Presentation { get; set; }

    [SerializedName("statistics", Precision = EntrySource.Ignore)]
    public List<BlockMeasurement>? Statistics { get; set; }

    [SerializedName("latency_path", Precision = EntrySource.Ignore)]
    public LatencyReport? LatencyPath { get; set; }

    [SerializedName("present_data", Precision = EntrySource.Ignore)]
    public LatencyReport2? PresentData { get; set; }

    [SerializedName("quality", Precision = EntrySource.Ignore)]
    public SystemDiagnosticsInfo? Quality { get; set; }

    [SerializedName("quality_warnings", Precision = EntrySource.Ignore)]
    public List<string>? QualityWarnings { get; set; }

    [SerializedName("engine_warnings", Precision = EntrySource.Ignore)]
    public List<string>? EngineWarnings { get; set; }
}

/// <summary>
/// Holds one integer count per run phase, each under its own snake_case key. A count that is never
/// set stays at zero.
/// </summary>
internal sealed class PhaseCounts
{
    [SerializedName("transition")]
    public int Transition { get; set; }

    [SerializedName("warmup")]
    public int Warmup { get; set; }

    [SerializedName("cpu")]
    public int Cpu { get; set; }

    [SerializedName("gpu")]
    public int Gpu { get; set; }

    [SerializedName("combined")]
    public int Combined { get; set; }

    [SerializedName("calibration")]
    public int Calibration { get; set; }

    [SerializedName("latency_warmup")]
    public int LatencyWarmup { get; set; }

    [SerializedName("latency_baseline")]
    public int LatencyBaseline { get; set; }

    [SerializedName("latency_loaded")]
    public int LatencyLoaded { get; set; }
}
