/*
 * Holds a package loader, device-record and enabled-check delegates, a log sink, a name and a run
 * count; MathHolder has no members.
 */
using System;

internal sealed class ProcessMonitor2
{
    private readonly PackageLoader packageLoader;
    private readonly Func<DeviceRecord> getDeviceRecord;
    private readonly Func<bool> isEnabled;
    private readonly LogSink logSink;
    private readonly string name;
    private int runCount;
}

internal sealed class MathHolder
{
}
