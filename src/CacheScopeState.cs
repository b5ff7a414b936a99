/*
 * Immutable per-scope cache state holding an owner, an optional capture time, a source, primary
 * and secondary states, and per-control and per-name state maps.
 */
using System;
using System.Collections.Generic;
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol;

internal sealed class CacheScopeState
{
    private readonly string m_owner;
    private readonly DateTime? m_captured_utc;
    private readonly string m_source;
    private readonly ScopedState m_primary_state;
    private readonly ScopedState m_secondary_state;
    private readonly IReadOnlyDictionary<AmdPboControl, ScopedState> m_control_states;
    private readonly IReadOnlyDictionary<string, ScopedState> m_named_states;
    private static readonly CacheScopeState s_default;

    /// <summary>
    /// Scope is init-only, so it can be set only during object initialization.
    /// </summary>
    public string Scope { get; init; }
}
