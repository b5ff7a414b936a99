/*
 * Mutable record of one profile apply attempt, holding boot identities, hashes, outcome,
 * timestamps, a failure counter and several flags.
 */
using System;
using App.Views;

internal sealed class ProfileState
{
    /// <summary>
    /// Version is init-only and fixed at creation, while every other member stays settable.
    /// </summary>
    public int Version { get; init; }

    public string BootIdentity { get; set; }

    public string ConsumedBootIdentity { get; set; }

    public string CpuKey { get; set; }

    public string PlanHash { get; set; }

    public string SnapshotHash { get; set; }

    public ApplyOutcome Status { get; set; }

    public string ReasonKey { get; set; }

    /// <summary>
    /// Nullable timestamps: null marks a missing value, kept distinct from DateTime.MinValue.
    /// </summary>
    public DateTime? ClaimedUtc { get; set; }

    public DateTime? FinishedUtc { get; set; }

    public int ConsecutiveFailures { get; set; }

    public bool CircuitOpen { get; set; }

    public bool EmergencyDisabled { get; set; }

    public bool Registered { get; set; }

    public string LastApplyResult { get; set; }

    public bool HardwareCommandAttempted { get; set; }
}
