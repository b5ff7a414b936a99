/*
 * Captures recovery state for AmdPboControl settings: boot, session and CPU identity, accepted,
 * pending and attempted values per control, per-control results, and boost clock readings in MHz.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol;

internal sealed class PboRecoveryState
{
    /// <summary>
    /// Version, BootIdentity and CpuKey are required and init-only, so they are fixed once the
    /// object initializer runs; ProcessSessionId and RecoveryClassification are required but stay
    /// settable.
    /// </summary>
    public required int Version { get; init; }
    public required string BootIdentity { get; init; }
    public required string ProcessSessionId { get; set; }
    public bool ResumeRequired { get; set; }
    public required string RecoveryClassification { get; set; }
    public required string CpuKey { get; init; }
    public Dictionary<AmdPboControl, int>? LastAcceptedValues { get; set; }
    public Dictionary<AmdPboControl, int>? PendingValues { get; set; }
    public Dictionary<AmdPboControl, int>? LastAttemptedValues { get; set; }
    public Dictionary<AmdPboControl, string>? LastControlResults { get; set; }
    public string? LastResult { get; set; }
    public string? TransactionId { get; set; }
    public string? PlanHash { get; set; }
    public DateTime? LastAppliedUtc { get; set; }
    public uint? BoostBaseMhz { get; set; }
    [Computed]
    public uint? FirmwareBoostMhz { get; set; }
    [Computed]
    public uint? CurveOptimizerBoostMhz { get; set; }
    [Computed]
    public uint? StartupBoostMhz { get; set; }
}
