/*
 * Serialized policy record that ties a revision number and hash to engine, executable, protocol,
 * reference and execution-profile identifiers, mostly as strings under snake_case keys.
 */
using System.Collections.Generic;

internal sealed class PolicyDocument
{
    /// <summary>
    /// Stored as a long, unlike RawSchema, which is an int.
    /// </summary>
    [SerializedName("policy_revision")]
    public long PolicyRevision { get; set; }

    [SerializedName("policy_sha256")]
    public string PolicySha256 { get; set; }

    [SerializedName("engine")]
    public string Engine { get; set; }

    /// <summary>
    /// Like policy_sha256, this hash is kept as text; no digest check happens in this type.
    /// </summary>
    [SerializedName("exe_sha256")]
    public string ExeSha256 { get; set; }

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

    /// <summary>
    /// Stored as one string rather than a list of numbers, so any splitting or parsing happens
    /// elsewhere.
    /// </summary>
    [SerializedName("execution_profile_durations_ms")]
    public string ExecutionProfileDurationsMs { get; set; }

    /// <summary>
    /// The only property with an extra Arguments attribute, which names StringFilterOwner.
    /// </summary>
    [SerializedName("enabled_tests")]
    [Arguments(typeof(StringFilterOwner))]
    public List<string> EnabledTests { get; set; }
}
