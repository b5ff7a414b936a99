/*
 * Carries a read-only list of incidents, empty unless set at initialization.
 */
using System;
using System.Collections.Generic;

#pragma warning disable DYN01

internal sealed class IncidentList
{
    private readonly int count;

    public IReadOnlyList<Incident> Incidents { get; init; } = Array.Empty<Incident>();
}
