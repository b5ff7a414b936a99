/// <summary>
/// Holds fixed, read-only title and detail text for a power plan and a recommendation, plus a
/// context line.
/// </summary>
internal sealed class PowerPlanSummary
{
    private readonly string planName;
    private readonly string planId;
    private readonly string recommendationKey;

    public PowerPlanSummary(string planName, string planId, string contextLine)
    {
        this.planName = planName;
        this.planId = planId;
        PowerPlanTitle = planName;
        PowerPlanDetail = planId;
        ContextLine = contextLine;
    }

    public string PowerPlanTitle { get; }
    public string PowerPlanDetail { get; }
    public string RecommendationTitle { get; }
    public string RecommendationDetail { get; }
    public string ContextLine { get; }
}
