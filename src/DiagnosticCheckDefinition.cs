/// <summary>
/// Defines one diagnostic check: an id, a category and verification text, resource keys for the
/// title, summary, causes, checks, cautions, applicability, conditions and evidence, plus source
/// links and a rule. Every member is settable.
/// </summary>
internal sealed class DiagnosticCheckDefinition
{
    public string Id { get; set; }
    public string Category { get; set; }
    public string Verification { get; set; }
    public string TitleKey { get; set; }
    public string SummaryKey { get; set; }
    public string CausesKey { get; set; }
    public string ChecksKey { get; set; }
    public string CautionsKey { get; set; }
    public string ApplicabilityKey { get; set; }
    public string ConditionsKey { get; set; }
    public string EvidenceKey { get; set; }
    public string[] SourceUrls { get; set; }
    public EventSubscription Rule { get; set; }
}
