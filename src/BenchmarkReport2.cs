/*
 * Benchmark report in serialized form, where each property maps to a snake_case name. It covers
 * the policy revision and hash, engine, protocol, workload, schemas, result fields, identity,
 * reference, duration and execution profile data, and the enabled tests. Every property is
 * settable, so a serializer can fill it.
 */
using System.Collections.Generic;

internal sealed class BenchmarkReport2
{
    [SerializedName("policy_revision")]
    public long PolicyRevision { get; set; }

    [SerializedName("policy_sha256")]
    public string PolicySha256 { get; set; }

    [SerializedName("engine")]
    public string Engine { get; set; }

    [SerializedName("protocol")]
    public string Protocol { get; set; }

    [SerializedName("workload")]
    public string Workload { get; set; }

    [SerializedName("result_schema")]
    public string ResultSchema { get; set; }

    /// <summary>
    /// RawSchema is an int while ResultSchema is a string, so the two are read differently.
    /// </summary>
    [SerializedName("raw_schema")]
    public int RawSchema { get; set; }

    [SerializedName("statistics")]
    public string Statistics { get; set; }

    [SerializedName("score")]
    public string Score { get; set; }

    [SerializedName("quality")]
    public string Quality { get; set; }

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

    /// <summary>
    /// Durations arrive as a single string, not a list, even though the name is plural.
    /// </summary>
    [SerializedName("execution_profile_durations_ms")]
    public string ExecutionProfileDurationsMs { get; set; }

    [SerializedName("enabled_tests")]
    public List<string> EnabledTests { get; set; }
}
