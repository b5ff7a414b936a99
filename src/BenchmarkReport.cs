/*
 * Holds one benchmark run as a single serializable object, with each property mapped to a
 * snake_case key. It carries version and identity fields, the run's id, time, status and duration,
 * and error details. It also holds system and adapter data, measurement, latency and score
 * sections, per-phase results and warnings. Every property has a public setter, and
 * reference-typed sections stay null unless they are filled.
 */
using System;
using System.Collections.Generic;

internal sealed class BenchmarkReport
{
    /// <summary>
    /// The revision number and the SHA-256 string together identify the policy that was in force
    /// for the run.
    /// </summary>
    [SerializedName("policy_revision")]
    public long PolicyRevision { get; set; }

    [SerializedName("policy_sha256")]
    public string PolicySha256 { get; set; }

    [SerializedName("schema_version")]
    public string SchemaVersion { get; set; }

    [SerializedName("engine_version")]
    public string EngineVersion { get; set; }

    [SerializedName("benchmark_protocol_version")]
    public string BenchmarkProtocolVersion { get; set; }

    [SerializedName("workload_version")]
    public string WorkloadVersion { get; set; }

    [SerializedName("workload_fingerprint")]
    public string WorkloadFingerprint { get; set; }

    [SerializedName("score_model_version")]
    public string ScoreModelVersion { get; set; }

    [SerializedName("protocol_identity")]
    public ModelVersionManifest ProtocolIdentity { get; set; }

    [SerializedName("execution_profile")]
    public BenchmarkMetadata ExecutionProfile { get; set; }

    [SerializedName("run_id")]
    public string RunId { get; set; }

    /// <summary>
    /// DateTimeOffset keeps its offset when it is written, so a value read back still shows the UTC
    /// time even if it was made on a machine in another zone.
    /// </summary>
    [SerializedName("timestamp_utc")]
    public DateTimeOffset TimestampUtc { get; set; }

    [SerializedName("status")]
    public string Status { get; set; }

    /// <summary>
    /// Uses a long, so durations beyond the range of an int still fit.
    /// </summary>
    [SerializedName("duration_ms")]
    public long DurationMs { get; set; }

    [SerializedName("diagnostic_run")]
    public bool DiagnosticRun { get; set; }

    /// <summary>
    /// Holds the error details for a run.
    /// </summary>
    [SerializedName("error_model")]
    public ErrorInfo Error { get; set; }

    [SerializedName("system")]
    public HostInfo SystemInfo { get; set; }

    [SerializedName("adapters")]
    public List<GpuAdapterInfo> Adapters { get; set; }

    [SerializedName("selection")]
    public DisplayOutputSelection Selection { get; set; }

    [SerializedName("presentation")]
    public PresentSettings Presentation { get; set; }

    [SerializedName("measurement")]
    public TelemetrySummary Measurement { get; set; }

    [SerializedName("latency_path")]
    public LatencyReport LatencyPath { get; set; }

    [SerializedName("score")]
    public ScoreReport Score { get; set; }

    [SerializedName("quality")]
    public SystemDiagnosticsInfo Quality { get; set; }

    [SerializedName("present_data")]
    public LatencyReport2 PresentData { get; set; }

    /// <summary>
    /// Holds one BenchmarkResult for each phase of the run.
    /// </summary>
    [SerializedName("phases")]
    public List<BenchmarkResult> Phases { get; set; }

    /// <summary>
    /// Holds plain text notes, separate from the error section.
    /// </summary>
    [SerializedName("warnings")]
    public List<string> Warnings { get; set; }
}
