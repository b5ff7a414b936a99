/*
 * Immutable status: StatusKind state, reason, and read-only warning messages.
 */
using System.Collections.Generic;

internal sealed class StatusReport
{
    private readonly bool hasWarnings;
    private readonly IReadOnlyList<string> messages;

    public StatusKind State { get; init; }

    public string Reason { get; init; }
}
