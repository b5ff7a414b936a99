/*
 * Pairs a StatusProbeResult with a reason string, both set only at initialization.
 */
using App.Views;

internal sealed class SmuResult
{
    public StatusProbeResult Status { get; init; }

    public string Reason { get; init; }
}
