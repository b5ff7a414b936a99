/*
 * Read-only evidence row: title, value, optional detail and metadata each with a Has flag, sources
 * text and TextLabel states.
 */
using System.Collections.Generic;

internal sealed class EvidenceRow
{
    public string Title { get; }

    public string Value { get; }

    public string Detail { get; }

    public bool HasDetail { get; }

    public string Sources { get; }

    public bool HasEvidenceMetadata { get; }

    public string EvidenceMetadata { get; }

    public IReadOnlyList<TextLabel> States { get; }
}
