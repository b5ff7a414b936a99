/*
 * Ties a notice to one tuning parameter and an optional list of stages. It carries title, message,
 * detail and action text, but only its scope is exposed.
 */
using System.Collections.Generic;

internal sealed class ScopedNotice
{
    private readonly TuningParameter2 _parameter;
    private readonly IReadOnlyList<QualificationStage>? _stages;
    private readonly string? _title;
    private readonly string? _message;
    private readonly string? _detail;
    private readonly string? _actionText;

    public ScopeKind Scope { get; init; }
}
