/*
 * A scoring result serialized under snake_case keys. It holds CPU and GPU scores, a model version
 * and reference profile, availability and eligibility with a single reason string and a list of
 * API errors, and sub-scores for performance, core latency, consistency and per core.
 */
using System.Collections.Generic;

internal sealed class ScoreReport
{
    private double? cpu;
    private double? gpu;
    private string modelVersion;
    private string referenceProfile;
    private bool? candidate;
    private bool available;
    private bool? eligible;
    private string ineligibleReason;
    private System.Collections.Generic.List<ApiError> ineligibleReasons;
    private double? performance;
    private double? coreLatency;
    private double? consistency;
    private double? perCoreScore;
    [SerializedName("cpu_score")]
    public double? Cpu
    {
        get; set;
    }
    [SerializedName("gpu_score")]
    public double? Gpu
    {
        get; set;
    }
    [SerializedName("model_version")]
    public string ModelVersion
    {
        get; set;
    }
    [SerializedName("reference_profile")]
    public string ReferenceProfile
    {
        get; set;
    }
    [SerializedName("candidate")]
    public bool? Candidate
    {
        get; set;
    }
    /// <summary>
    /// The only non-nullable field, so it reads false rather than null when never set.
    /// </summary>
    [SerializedName("available")]
    public bool Available
    {
        get; set;
    }
    /// <summary>
    /// Nullable, so it can be true, false or unset.
    /// </summary>
    [SerializedName("eligible")]
    public bool? Eligible
    {
        get; set;
    }
    [SerializedName("ineligible_reason")]
    public string IneligibleReason
    {
        get; set;
    }
    /// <summary>
    /// Carries reasons as ApiError objects, separate from the single string kept under
    /// ineligible_reason.
    /// </summary>
    [SerializedName("ineligible_reasons")]
    public List<ApiError> IneligibleReasons
    {
        get; set;
    }
    [SerializedName("performance")]
    public double? Performance
    {
        get; set;
    }
    [SerializedName("core_latency")]
    public double? CoreLatency
    {
        get; set;
    }
    [SerializedName("consistency")]
    public double? Consistency
    {
        get; set;
    }
    /// <summary>
    /// Serialized under the short key "pc" rather than a name matching the property.
    /// </summary>
    [SerializedName("pc")]
    public double? PerCoreScore
    {
        get; set;
    }
}
