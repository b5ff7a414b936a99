using System.Collections.Generic;

internal sealed class AuditCheck
{
    private readonly string _id;
    private readonly string _title;
    private readonly string _description;
    private readonly IReadOnlyList<EvidenceRow> _findings;

    public AuditCheck(string id, string title, string description, IReadOnlyList<EvidenceRow> findings)
    {
        _id = id;
        _title = title;
        _description = description;
        _findings = findings;
    }

    public string Id => _id;

    public string Title => _title;

    public string Description => _description;

    public bool HasDescription => !string.IsNullOrWhiteSpace(_description);

    public IReadOnlyList<EvidenceRow> Findings => _findings;
}
