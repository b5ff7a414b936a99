/*
 * Wraps a single stability status, settable only during object initialization.
 */
using App.Views;

internal sealed class ProbeResult3
{
    public StabilityStatusKind Status { get; init; }
}
