/*
 * Snapshot of one SMU command attempt: CPU identity (family, model, stepping, code name, SMU and
 * PM table versions), the requested and encoded values, and the observed baseline, all fixed at
 * initialization. Phase, Result, CommandAttempted, RebootRequired and the direct before and after
 * readings stay settable so the same object can be updated as the attempt proceeds.
 */
using System;
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol;

internal sealed class PmTableSnapshot
{
    public int Version { get; init; }
    public string TransactionId { get; init; }
    public string BootIdentity { get; init; }
    public string BootId { get; init; }
    public string CpuName { get; init; }
    public int Family { get; init; }
    public int Model { get; init; }
    public int Stepping { get; init; }
    public int PackageType { get; init; }
    public CpuFamily CodeName { get; init; }
    public ProcessorGeneration ProtocolGroup { get; init; }
    public uint SmuVersion { get; init; }
    public uint PmTableVersion { get; init; }
    /// <summary>
    /// Held as a 64-bit unsigned value, so a base above 4 GB fits without truncation.
    /// </summary>
    public ulong PmTableBase { get; init; }
    public float ObservedBaselinePeakPptWatts { get; init; }
    public uint RequestedPptWatts { get; init; }
    public AmdPboControl Control { get; init; }
    public ExecutionMode Mailbox { get; init; }
    public uint CommandId { get; init; }
    public uint EncodedMilliwatts { get; init; }
    public float ObservedBaseline { get; init; }
    public uint RequestedValue { get; init; }
    public uint EncodedValue { get; init; }
    public string? PreviousResult { get; init; }
    /// <summary>
    /// Only the name marks this as UTC; the type does not enforce DateTimeKind.Utc, so a local time
    /// stored here would be read as UTC.
    /// </summary>
    public DateTime TimestampUtc { get; init; }

    /// <summary>
    /// Phase and Result both start as "prepared" and are overwritten in place by later steps.
    /// </summary>
    public string Phase { get; set; } = "prepared";

    public bool CommandAttempted { get; set; }

    public bool RebootRequired { get; set; }

    public string Result { get; set; } = "prepared";
    /// <summary>
    /// The direct classification and the four limit and Tctl readings stay null until assigned.
    /// </summary>
    public string? DirectClassification { get; set; }
    public float? DirectLimitBefore { get; set; }
    public float? DirectLimitAfter { get; set; }
    public float? DirectTctlBefore { get; set; }
    public float? DirectTctlAfter { get; set; }
}
