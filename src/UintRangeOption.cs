/*
 * Describes an unsigned-integer option: a provenance source, optional minimum and maximum and a
 * step set at creation, plus a private current value, out-of-range flag and range diagnostic.
 */
using App.Views;

internal sealed class UintRangeOption {
    private readonly System.Nullable<uint> currentValue;

    private readonly bool isOutsideRange;

    private readonly string rangeDiagnostic;

    public ProvenanceKind Source { get; init; }

    public System.Nullable<uint> Minimum { get; init; }

    public System.Nullable<uint> Maximum { get; init; }

    public uint Step { get; init; }
}
