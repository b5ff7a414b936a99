/*
 * Holds the dependencies of a probe service: labels, path and driver-path providers, an async
 * probe that takes a snapshot and a cancellation token, an executor for RyzenSmuCommandRequest
 * values, an enabled flag, a log sink and a result filter. Every field is read-only and most are
 * delegates, so the service keeps no mutable state of its own.
 */
using LibreHardwareMonitor.PawnIo;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

internal sealed class RyzenProbeService
{
    private readonly TextPair2 labels;

    private readonly Func<string> pathProvider;

    private readonly Func<ProbeSnapshot, System.Threading.CancellationToken, System.Threading.Tasks.Task<ProbeResult4>> probeAsync;

    private readonly Func<LibreHardwareMonitor.PawnIo.RyzenSmuCommandRequest, LibreHardwareMonitor.PawnIo.RyzenSmuCommandResult> smuExecutor;

    private readonly Func<string> driverPathProvider;

    private readonly bool isEnabled;

    private readonly LogSink log;

    private readonly Func<ProbeResult4, bool> resultFilter;
}
