/*
 * Pairs a scope name with its ScopeState, both init-only; attempt, reason, time and owner are
 * private readonly fields.
 */
using System;

internal sealed class ScopedState
{
    private readonly int? attempt;
    private readonly string reason;
    private readonly DateTime? updatedUtc;
    private readonly string owner;

    public ScopeState State { get; init; }

    public string Scope { get; init; }
}
