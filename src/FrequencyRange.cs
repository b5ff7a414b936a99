/*
 * Describes what a frequency setting accepts: its bounds and step, a list of allowed values, and
 * whether values are deltas from an optional MHz baseline.
 */
using System.Collections.Generic;

internal sealed class FrequencyRange
{
    public long Minimum { get; init; }

    public long Maximum { get; init; }

    public long Step { get; init; }

    public IReadOnlyList<long> AllowedValues { get; init; }

    public bool IsDelta { get; init; }

    public uint? BaselineMhz { get; init; }
}
