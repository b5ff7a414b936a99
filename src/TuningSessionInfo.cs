/*
 * Immutable description of one tuning session: version, ids, boot identity, target scope, thread
 * mode, workload, start time, stage progress and an active flag, all set through init-only
 * properties.
 */
using System;

internal sealed class TuningSessionInfo
{
    public int Version { get; init; }

    public Guid SessionId { get; init; }

    public string BootIdentity { get; init; }

    public App.Views.CoreScope TargetKind { get; init; }

    /// <summary>
    /// The core position fields are nullable, so any of them can be left unset.
    /// </summary>
    public int? PhysicalCoreIndex { get; init; }

    public CoreSelection ThreadMode { get; init; }

    public WorkloadKind Workload { get; init; }

    public DateTime StartedUtc { get; init; }

    public string Stage { get; init; }

    /// <summary>
    /// Stored as a double, so fractional milliseconds are allowed.
    /// </summary>
    public double IntendedDurationMilliseconds { get; init; }

    public Guid? ProfileSessionId { get; init; }

    public string Profile { get; init; }

    public string ValidationScope { get; init; }

    public int? CcdIndex { get; init; }

    public int? CoreIndexWithinCcd { get; init; }

    public int? SmuCoreSelector { get; init; }

    public int? PhysicalCoreOrdinal { get; init; }

    public int? TotalCores { get; init; }

    public int? StageIndex { get; init; }

    public int? TotalStages { get; init; }

    public bool Active { get; init; }
}
