/*
 * Holds the result of a validation pass; Issues never returns null and falls back to a new empty
 * list.
 */
using System.Collections.Generic;
using App.Views;

internal readonly struct ValidationReport
{
    private readonly IReadOnlyList<ActionCardItem> issues;

    private readonly bool isValid;

    private readonly int issueCount;

    public IReadOnlyList<ActionCardItem> Issues => issues ?? new List<ActionCardItem>();
}
