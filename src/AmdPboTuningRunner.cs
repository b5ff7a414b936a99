using System;
using System.Collections.Generic;
using LibreHardwareMonitor.PawnIo;
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol;
using System.Threading;

internal sealed class AmdPboTuningRunner
{
    private static readonly SemaphoreSlim BridgeGate = new(1, 1);

    private readonly ActionRunner actionRunner;
    private readonly Func<string> getPlatformName;
    private readonly Func<IReadOnlyList<RyzenSmuCommandRequest>, IReadOnlyList<RyzenSmuCommandResult>> executeBatch;
    private readonly Func<ProbeSnapshot, AmdPboControl, bool> applyCurve;
    private readonly Func<ProbeSnapshot, bool> checkSupported;
    private readonly LogSink logSink;
    private readonly ServiceLocatorBundle services;
    private readonly PowerTuningAgent powerTuningAgent;
    private readonly Func<uint> getTargetValue;
    private readonly bool isActive;
    private readonly Action<string> reportStatus;
}
