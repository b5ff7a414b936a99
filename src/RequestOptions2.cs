/*
 * Holds core topology, a command request, enabled and forced flags, and a name.
 */
using System.Security.Principal;

internal sealed class RequestOptions2
{
    private readonly CoreTopologyInfo coreTopology;
    private readonly CommandRequest request;
    private readonly bool enabled;
    private readonly bool forced;
    private readonly string name;
}
