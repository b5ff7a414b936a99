/*
 * Read-only evidence row: title, value, optional detail and metadata each with a Has flag, sources
 * text and TextLabel states.
 */
using System.Collections.Generic;

internal sealed class EvidenceRow
{
    public EvidenceRow(string title, string value, string detail, string sources, string evidenceMetadata)
    {
        Title = title;
        Value = value;
        Detail = detail;
        HasDetail = !string.IsNullOrWhiteSpace(detail);
        Sources = sources;
        EvidenceMetadata = evidenceMetadata;
        HasEvidenceMetadata = !string.IsNullOrWhiteSpace(evidenceMetadata);
        States = System.Array.Empty<TextLabel>();
    }

    public string Title { get; }

    public string Value { get; }

    public string Detail { get; }

    public bool HasDetail { get; }

    public string Sources { get; }

    public bool HasEvidenceMetadata { get; }

    public string EvidenceMetadata { get; }

    public IReadOnlyList<TextLabel> States { get; }
}
