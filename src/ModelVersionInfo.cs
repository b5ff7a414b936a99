/// <summary>
/// Version and identity record for a model. Each property maps to a snake_case key through a
/// SerializedName attribute, so a serialized document's keys bind to these fields by that name and
/// not by the C# property name. On top of ModelVersionBase, it adds a numeric raw schema version
/// and string identifiers. These cover the statistics model, the score model, the workload, the
/// protocol identity, the reference profile and the duration profile.
/// </summary>
internal sealed class ModelVersionInfo : ModelVersionBase
{
    private int _rawSchemaVersion;
    private string _statisticsModelVersion;
    private string _scoreModelVersion;
    private string _workloadVersion;
    private string _workloadFingerprint;
    private string _protocolIdentityVersion;
    private string _protocolIdentityHash;
    private string _referenceProfileId;
    private string _referenceProfileHash;
    private string _durationProfileId;

    /// <summary>
    /// The only numeric value here; it is zero until set.
    /// </summary>
    [SerializedName("raw_schema_version")]
    public int RawSchemaVersion
    {
        get => _rawSchemaVersion;
        set => _rawSchemaVersion = value;
    }

    [SerializedName("statistics_model_version")]
    public string StatisticsModelVersion
    {
        get => _statisticsModelVersion;
        set => _statisticsModelVersion = value;
    }

    [SerializedName("score_model_version")]
    public string ScoreModelVersion
    {
        get => _scoreModelVersion;
        set => _scoreModelVersion = value;
    }

    [SerializedName("workload_version")]
    public string WorkloadVersion
    {
        get => _workloadVersion;
        set => _workloadVersion = value;
    }

    /// <summary>
    /// Fingerprint strings are stored exactly as given; nothing here computes or checks them.
    /// </summary>
    [SerializedName("workload_fingerprint")]
    public string WorkloadFingerprint
    {
        get => _workloadFingerprint;
        set => _workloadFingerprint = value;
    }

    /// <summary>
    /// The protocol identity is described by two keys, a version and a hash.
    /// </summary>
    [SerializedName("protocol_identity_version")]
    public string ProtocolIdentityVersion
    {
        get => _protocolIdentityVersion;
        set => _protocolIdentityVersion = value;
    }

    /// <summary>
    /// Stored as given; this class does not check the hash against anything.
    /// </summary>
    [SerializedName("protocol_identity_hash")]
    public string ProtocolIdentityHash
    {
        get => _protocolIdentityHash;
        set => _protocolIdentityHash = value;
    }

    /// <summary>
    /// The reference profile is identified by an id plus a hash, kept as separate keys.
    /// </summary>
    [SerializedName("reference_profile_id")]
    public string ReferenceProfileId
    {
        get => _referenceProfileId;
        set => _referenceProfileId = value;
    }

    [SerializedName("reference_profile_hash")]
    public string ReferenceProfileHash
    {
        get => _referenceProfileHash;
        set => _referenceProfileHash = value;
    }

    /// <summary>
    /// The duration profile carries only an id, with no matching hash.
    /// </summary>
    [SerializedName("duration_profile_id")]
    public string DurationProfileId
    {
        get => _durationProfileId;
        set => _durationProfileId = value;
    }
}
