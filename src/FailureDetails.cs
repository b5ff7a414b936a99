/*
 * Carries a failure Reason alongside private statistics, baseline and current values, power plan
 * mode and IDs, device list, and elevation and restore flags.
 */
using System;
using System.Collections.Generic;

internal sealed class FailureDetails
{
    private readonly IRecommendationSource recommendationSource;
    private readonly SampleStatistics baselineStatistics;
    private readonly SampleStatistics currentStatistics;
    private readonly double? baselineValue;
    private readonly double? currentValue;
    private readonly bool isApplicable;
    private readonly PowerPlanMode powerPlanMode;
    private readonly Guid? originalPlanId;
    private readonly Guid? activePlanId;
    private readonly IReadOnlyList<DeviceInfo3> devices;
    private readonly bool isElevated;
    private readonly bool isRestored;

    /// <summary>
    /// Reason can be set only at initialization and is null unless given.
    /// </summary>
    public string? Reason { get; init; } = default;
}
