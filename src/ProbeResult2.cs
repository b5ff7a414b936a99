/*
 * A probe outcome holding a status, a message and core topology, of which only the status is
 * exposed.
 */
using App.Views;

internal sealed class ProbeResult2
{
    private readonly CoreTopologyInfo topology;
    private readonly ProbeStatus status;
    private readonly string message;
    public ProbeStatus Status { get; init; }
}
