/*
 * Describes a labeled numeric range whose Minimum, Maximum and Step are each optional and set only
 * at initialization, so any of them may be null.
 */
using System.Collections.Generic;

internal sealed class NumericRange
{
    private readonly uint id;
    private readonly MetadataKind kind;
    private readonly HardwareLimits lowerLimits;
    private readonly IReadOnlyList<uint> allowedValues;
    private readonly HardwareLimits upperLimits;

    public string Label { get; init; }

    public int? Minimum { get; init; }

    public int? Maximum { get; init; }

    public int? Step { get; init; }
}
