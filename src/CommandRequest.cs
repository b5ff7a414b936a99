/*
 * Groups the inputs for one command sent through an SmuMailbox, all read-only.
 */
using System.Collections.Generic;

internal sealed class CommandRequest
{
    private readonly CpuModel? cpuModel;
    private readonly ProductInfo2 product;
    private readonly ControlId controlId;
    private readonly SmuMailbox mailbox;
    private readonly uint firstValue;
    private readonly uint secondValue;
    private readonly int index;
    private readonly IReadOnlyList<uint> arguments;

    /// <summary>
    /// Command is init-only, so it can be set only while the object is being built.
    /// </summary>
    public uint Command { get; init; }
}
