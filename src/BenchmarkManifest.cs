/// <summary>
/// Describes a benchmark run's identity for serialization, with each property tagged by
/// SerializedName with its snake_case key. It names the engine, protocol and workload, and the
/// schemas for results, raw data, the run manifest and errors. It also holds id and hash pairs for
/// the protocol identity, the reference profile and the execution profile. RawSchema is the only
/// integer. Every other value, including execution_profile_durations_ms and enabled_tests, is
/// carried as a string, so any list or number inside them has to be parsed by whoever reads it.
/// </summary>
internal sealed class BenchmarkManifest
{
    [SerializedName("engine")]
    public string Engine { get; set; }

    [SerializedName("protocol")]
    public string Protocol { get; set; }

    [SerializedName("result_schema")]
    public string ResultSchema { get; set; }

    [SerializedName("raw_schema")]
    public int RawSchema { get; set; }

    [SerializedName("statistics")]
    public string Statistics { get; set; }

    [SerializedName("score")]
    public string Score { get; set; }

    [SerializedName("workload")]
    public string Workload { get; set; }

    [SerializedName("fingerprint")]
    public string Fingerprint { get; set; }

    [SerializedName("protocol_identity_version")]
    public string ProtocolIdentityVersion { get; set; }

    [SerializedName("protocol_identity_hash")]
    public string ProtocolIdentityHash { get; set; }

    [SerializedName("reference_profile_id")]
    public string ReferenceProfileId { get; set; }

    [SerializedName("reference_profile_hash")]
    public string ReferenceProfileHash { get; set; }

    [SerializedName("duration_profile_id")]
    public string DurationProfileId { get; set; }

    [SerializedName("execution_profile_version")]
    public string ExecutionProfileVersion { get; set; }

    [SerializedName("execution_profile_kind")]
    public string ExecutionProfileKind { get; set; }

    [SerializedName("execution_profile_hash")]
    public string ExecutionProfileHash { get; set; }

    [SerializedName("execution_profile_durations_ms")]
    public string ExecutionProfileDurationsMs { get; set; }

    [SerializedName("enabled_tests")]
    public string EnabledTests { get; set; }

    [SerializedName("run_manifest_schema")]
    public string RunManifestSchema { get; set; }

    [SerializedName("error_schema")]
    public string ErrorSchema { get; set; }
}
