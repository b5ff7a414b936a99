/*
 * Maps registry hives to nodes for lookup, and wraps an opened registry key as a disposable,
 * Windows-only node.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Versioning;
using GFinder.RegistryUtils;
using Microsoft.Win32;

internal sealed partial class RegistryScanner : IRegistryReader
{
    private readonly Dictionary<GFinder.RegistryUtils.RegistryHive, RegistryKeyNode2> hiveNodes;

    /// <summary>
    /// Looks up by hive only, ignoring the path, and returns null when the hive has no node.
    /// </summary>
    public IRegistryNode ReadValue(GFinder.RegistryUtils.RegistryHive hive, RegistryPath path) => hiveNodes.TryGetValue(hive, out RegistryKeyNode2 node) ? node : null;
}

[SupportedOSPlatform("windows")]
internal sealed class RegistryWatcher : IRegistryNode, IDisposable
{
    private readonly RegistryKey key;

    public void Dispose()
    {
        this.key?.Dispose();
    }
}
