/*
 * Gathers a regression verdict and its reason, a get-only comparability flag, per-metric checks,
 * clock stretch snapshots and an efficiency benefit value.
 */
using System.Collections.Generic;

internal sealed class RegressionReport
{
    public RegressionVerdict Result { get; init; }

    public string Reason { get; init; }

    public bool Comparable { get; }

    public IReadOnlyList<RegressionCheck> Metrics { get; init; }

    public IReadOnlyList<ClockSnapshot> ClockStretch { get; init; }

    public EfficiencyValue EfficiencyBenefit { get; init; }
}
