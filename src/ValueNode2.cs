/*
 * Named tree node holding a SyncGate value and child nodes of its own type.
 */
using System.Collections.Generic;

internal sealed class ValueNode2
{
    private readonly string name;
    private readonly SyncGate value;
    private readonly List<ValueNode2> children;

    public string Name => name;

    public SyncGate Value => value;
}
