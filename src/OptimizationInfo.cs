/// <summary>
/// Init-only record of a profile name and an applied count, both nullable so that an absent value
/// stays distinct from an empty name or zero.
/// </summary>
internal sealed class OptimizationInfo
{
    [SerializedName("optimization_profile", Precision = EntrySource.Ignore)]
    public string? OptimizationProfile { get; init; }

    [SerializedName("applied_optimization_count", Precision = EntrySource.Ignore)]
    public int? AppliedOptimizationCount { get; init; }
}
