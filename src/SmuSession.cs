/*
 * Records one tuning session for a single core. It holds the processor's identity and SmuVersion,
 * and the core's position as a normalized index, a CCD index and an index within the CCD, together
 * with its selector. It also keeps the mailbox, command and encoded argument, the consent scope
 * and a UTC timestamp.
 */
using System;

internal sealed class SmuSession
{
    public int Version { get; init; }

    public Guid SessionId { get; init; }

    public string BootIdentity { get; init; }

    public string CpuName { get; init; }

    public int Family { get; init; }

    public int Model { get; init; }

    public int Stepping { get; init; }

    public int PackageType { get; init; }

    public CpuFamily CodeName { get; init; }

    public ProcessorGeneration ProtocolGroup { get; init; }

    public uint SmuVersion { get; init; }

    public int NormalizedCoreIndex { get; init; }

    public int CcdIndex { get; init; }

    public int CoreIndexWithinCcd { get; init; }

    public int SmuCoreSelector { get; init; }

    public SupportFlags SelectorEvidence { get; init; }

    public ControlId Control { get; init; }

    public SmuMailbox Mailbox { get; init; }

    public uint CommandId { get; init; }

    public int CandidateMargin { get; init; }

    public uint EncodedArgument { get; init; }

    public string ConsentScope { get; init; }

    public DateTime TimestampUtc { get; init; }

    /// <summary>
    /// Phase, CommandAttempted, RebootRequired and Result have setters while every other property
    /// is init-only. These four are therefore the only values that can change as the session moves
    /// on, and PreviousResult stays fixed.
    /// </summary>
    public string Phase { get; set; }

    public bool CommandAttempted { get; set; }

    public bool RebootRequired { get; set; }

    public string Result { get; set; }

    public string PreviousResult { get; init; }
}
