/*
 * Carries the details of a failed analysis: session and run ids, a reason, a recommendation
 * source, baseline and current statistics and scores, a partial flag, the power plan mode with
 * active and expected plan ids, the devices, and retryable and reported flags. Only Reason is
 * exposed, as an init-only property.
 */
using System;

using System.Collections.Generic;



internal sealed class AnalysisFailure
{
    private readonly bool isFailed;

    private readonly Guid? sessionId;

    private readonly Guid? runId;

    private readonly string reason;

    private readonly IRecommendationSource recommendationSource;

    private readonly SampleStatistics baselineStats;

    private readonly SampleStatistics currentStats;

    private readonly double? baselineScore;

    private readonly double? currentScore;

    private readonly bool isPartial;

    private readonly PowerPlanMode powerPlanMode;

    private readonly Guid? activePlanId;

    private readonly Guid? expectedPlanId;

    private readonly IReadOnlyList<DeviceInfo3> devices;

    private readonly bool isRetryable;

    private readonly bool isReported;

    public string Reason { get; init; }
}
