/*
 * Describes one incident: event type, severity, source, title, code, message and detail text,
 * category, process and device names, a recommendation, an occurrence count with first and last
 * seen times, and a resolved flag. It also links the triggering record, related records, a group
 * and a matched diagnostic check definition. Type and Knowledge are init-only, so they are set
 * once when the incident is built.
 */
using System.Collections.Generic;
using IxvoZa.Modules.AppFeatures.Modules.EventX.Core;

internal sealed class Incident {
    private readonly App.Views.EventXEventType eventType;
    private readonly IxvoZa.Modules.AppFeatures.Modules.EventX.Core.EventXSeverity severity;
    private readonly EventSource source;
    private readonly string title;
    private readonly int code;
    private readonly string message, details, category, processName, deviceName, recommendation;
    private readonly int occurrences;
    private readonly System.DateTime firstSeen, lastSeen;
    private readonly bool resolved;
    private readonly RecordSnapshot record;
    private readonly IReadOnlyList<RecordSnapshot> relatedRecords;
    private readonly ServerGroup group;
    private readonly DiagnosticCheckDefinition knowledge;

    public App.Views.EventXEventType Type { get; init; }
    public DiagnosticCheckDefinition Knowledge { get; init; }
}
