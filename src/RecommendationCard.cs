/// <summary>
/// Card model built on CPU specs, a power plan service and a recommendation source. It holds
/// command calls for the power plan title and detail, the recommendation title and detail, and the
/// apply, revert, refresh and details actions. Only the four title and detail calls are public, and
/// they are set through initializers. The action calls and the services stay in private readonly
/// fields.
/// </summary>
internal sealed class RecommendationCard
{
    private readonly ICpuSpecs _cpuSpecs;
    private readonly IPowerPlanService _powerPlanService;
    private readonly IRecommendationSource _recommendationSource;
    private readonly CommandCall _powerPlanTitle;
    private readonly CommandCall _powerPlanDetail;
    private readonly CommandCall _recommendationTitle;
    private readonly CommandCall _recommendationDetail;
    private readonly CommandCall _applyCall;
    private readonly CommandCall _revertCall;
    private readonly CommandCall _refreshCall;
    private readonly CommandCall _detailsCall;

    public CommandCall PowerPlanTitle
    {
        get => _powerPlanTitle;
        init => _powerPlanTitle = value;
    }

    public CommandCall PowerPlanDetail
    {
        get => _powerPlanDetail;
        init => _powerPlanDetail = value;
    }

    public CommandCall RecommendationTitle
    {
        get => _recommendationTitle;
        init => _recommendationTitle = value;
    }

    public CommandCall RecommendationDetail
    {
        get => _recommendationDetail;
        init => _recommendationDetail = value;
    }
}
