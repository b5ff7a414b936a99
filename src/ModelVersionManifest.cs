/// <summary>
/// Deserializes a model version manifest: version and hash, plus the identifiers for statistics
/// version, score model, reference profile and its hash, run-quality model, duration profile and
/// calibration contract, all strings under snake_case keys.
/// </summary>
internal sealed class ModelVersionManifest
{
    [SerializedName("version")]
    public string Version { get; set; }

    [SerializedName("hash")]
    public string Hash { get; set; }

    [SerializedName("statistics_version")]
    public string StatisticsVersion { get; set; }

    [SerializedName("score_model_id")]
    public string ScoreModelId { get; set; }

    [SerializedName("reference_profile_id")]
    public string ReferenceProfileId { get; set; }

    [SerializedName("reference_profile_hash")]
    public string ReferenceProfileHash { get; set; }

    [SerializedName("run_quality_model")]
    public string RunQualityModel { get; set; }

    [SerializedName("duration_profile_id")]
    public string DurationProfileId { get; set; }

    [SerializedName("calibration_contract_id")]
    public string CalibrationContractId { get; set; }
}
