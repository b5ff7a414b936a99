/*
 * Disposable index of core sources and hardware profiles under a label; it owns a PawnIoSession.
 */
using System;
using System.Collections.Generic;

internal sealed partial class SensorIndex : IDisposable
{
    private readonly PawnIoSession _session;
    private readonly IReadOnlyDictionary<string, CoreSource> _sources;
    private readonly Dictionary<string, HardwareProfile> _profiles;
    private readonly string _label;

    public void Dispose()
    {
        // With ?., disposing when no session exists does nothing.
        _session?.Dispose();
    }
}
