/*
 * Groups a read-only list of rule findings with one recommendation card.
 */
using System.Collections.Generic;

internal sealed class ReportSummary
{
    public IReadOnlyList<RuleFinding> Sections { get; }

    public RecommendationCard Summary { get; }
}
