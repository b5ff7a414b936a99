/*
 * Holds the collaborators for tuning AMD PBO controls: resolver, labels, logging, build info and
 * services, plus injected delegates that write control values and validate them against a probe
 * snapshot.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol;

internal sealed class PboTuningService2
{
    /// <summary>
    /// Static with a count of one, so only one caller across all instances can hold it at a time.
    /// </summary>
    private static readonly SemaphoreSlim CalibrationGate = new(1, 1);

    private readonly IResolver resolver;
    private readonly LabelHolder labels;
    private readonly FileLogger fileLogger;
    private readonly BuildInfo buildInfo;
    private readonly ServiceLocatorBundle services;
    /// <summary>
    /// Takes a snapshot, a map from each control to an integer value and a token, and returns a
    /// FailureInfo as its result.
    /// </summary>
    private readonly Func<ProbeSnapshot, IReadOnlyDictionary<AmdPboControl, int>, CancellationToken, Task<FailureInfo>> writeOperation;
    private readonly Func<string?> windowsLogonTask;
    private readonly LogSink logSink;
    private readonly Func<ProbeSnapshot, SectionedList, IReadOnlyDictionary<string, int>,
        CancellationToken, Task<CollectionGroup>> validateOperation;
}
