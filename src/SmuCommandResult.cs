/*
 * Captures one command sent for a physical core. It holds the core's location, the opcode and
 * selector that were sent, the returned statuses and raw output arguments, the UTC time it ran,
 * and a reason when the command was skipped.
 */
using System;
using System.Collections.Generic;
using LibreHardwareMonitor.PawnIo;

internal sealed class SmuCommandResult
{
    public int PhysicalCoreIndex { get; init; }

    public int? CcdHardwareId { get; init; }

    public int? LocalCoreSelector { get; init; }

    public int? CoreWithinCcd { get; init; }

    public uint? RequestedSelector { get; init; }

    public uint Opcode { get; init; }

    public RyzenSmuCommandStatus? TransportStatus { get; init; }

    public int? NativeStatus { get; init; }

    public RyzenSmuResponseStatus? SmuStatus { get; init; }

    public uint ReturnedSize { get; init; }

    public IReadOnlyList<uint> RawOutputArguments { get; init; }

    public uint? ResponseArgument0 { get; init; }

    public ushort? Low16 { get; init; }

    public short? SignedInt16Interpretation { get; init; }

    public DateTime TimestampUtc { get; init; }

    public string SkipReason { get; init; }

    public bool HardwareWriteCommitted { get; init; }

    public FieldEvidence Evidence { get; init; }
}
