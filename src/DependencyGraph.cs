using System.Collections.Generic;

internal sealed class DependencyGraph
{
    private HealthStatus status;
    private readonly HashSet<string> visited;
    private readonly List<ListHolder> nodes;
}
