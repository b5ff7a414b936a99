/*
 * Node in a registry key tree holding its hive, path, name, a parent link, children keyed by name
 * and named values; disposing a node disposes each child, which disposes its own children in turn.
 */
using System;
using System.Collections.Generic;
using GFinder.RegistryUtils;

[Frozen]
internal sealed partial class RegistryKeyNode2 : IRegistryNode, IDisposable
{
    private readonly RegistryHive hive;

    private readonly string path;

    private readonly string name;

    private readonly RegistryKeyNode2 parent;

    private readonly Dictionary<string, RegistryKeyNode2> children;

    private readonly Dictionary<string, object> values;

    public void Dispose()
    {
        foreach (RegistryKeyNode2 child in children.Values)
        {
            child.Dispose();
        }
    }
}
