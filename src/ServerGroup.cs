/*
 * Groups a list of servers with their sourced values and aliases.
 */
using System.Collections.Generic;

internal sealed class ServerGroup
{
    private readonly List<SourcedValue> _sources;
    private readonly List<string> _aliases;

    public List<string> Servers { get; }
}
