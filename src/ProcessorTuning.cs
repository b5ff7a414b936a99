/// <summary>
/// Holds an optimization level, a boost estimate comment and two percentage values.
/// </summary>
public sealed class ProcessorTuning
{
    public int OptimizationLevel { get; set; }

    public string BoostEstimateComment { get; set; }

    public int PrivacyPercent { get; set; }

    public int FutureProofPercent { get; set; }
}
