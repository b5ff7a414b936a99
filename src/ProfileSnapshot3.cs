/*
 * Read-only profile snapshot: id, name and description, an optional creation time, a rejection
 * code, applied and verified flags, and scoped states kept per control for current and target
 * values plus a third map keyed by name.
 */
using System;
using System.Collections.Generic;
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol;

internal sealed class ProfileSnapshot3
{
    private readonly string id;

    private readonly string name;

    private readonly string description;

    private readonly DateTime? createdAt;

    private readonly RejectionCode rejection;

    private readonly bool isApplied;

    private readonly bool isVerified;

    private readonly IReadOnlyDictionary<AmdPboControl, ScopedState> currentStates;

    private readonly IReadOnlyDictionary<AmdPboControl, ScopedState> targetStates;

    private readonly IReadOnlyDictionary<string, ScopedState> namedStates;
}
