/*
 * Tracks services, keeping each entry's name, start type and ServiceControllerStatus, together
 * with a shared poll interval and the time of the last poll in ticks.
 */
using System;
using System.ServiceProcess;

internal sealed class ServiceMonitor : SettingsViewModelBase
{
    private static readonly object SyncRoot;
    internal static readonly TimeSpan PollInterval;
    private long _lastPollTicks;

    protected override void OnValueChanged(object value) => _lastPollTicks = DateTime.UtcNow.Ticks;

    private sealed class ServiceEntry
    {
        private readonly int _startType;
        private readonly ServiceControllerStatus _status;

        internal string Name { get; }
    }
}
