/// <summary>
/// Plain mutable record of one tuning profile's level, percentages and estimate comment.
/// </summary>
internal sealed class TuningProfile
{
    public int OptimizationLevel { get; set; }
    public string BoostEstimateComment { get; set; }
    public int PrivacyPercent { get; set; }
    public int FutureProofPercent { get; set; }
}
