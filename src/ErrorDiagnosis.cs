using System.Collections.Generic;

/// <summary>
/// Presents one incident as display text for its severity, confidence, occurrences and recurrence.
/// It can also show a linked help article, with HasKnowledge and correlation flags, and an optional
/// DCOM trace.
/// </summary>
internal sealed class ErrorDiagnosis
{
    private readonly Incident incident;
    /// <summary>
    /// This is the only field that is not readonly, so it can change after the object is built.
    /// </summary>
    private string correlation;

    public HelpArticle Knowledge { get; }

    public bool HasKnowledge { get; }

    public bool HasKnowledgeCorrelation { get; }

    public string KnowledgeCorrelation { get; }

    public string AccentColor { get; }

    public string Title { get; }

    public string Summary { get; }

    public string Recommendation { get; }

    public string SeverityText { get; }

    public string ConfidenceText { get; }

    public string OccurrenceText { get; }

    public string LastSeenText { get; }

    public string RecurringText { get; }

    public string TechnicalDetails { get; }

    public bool HasDcomTrace { get; }

    public string DcomServer { get; }

    /// <summary>
    /// The steps are a lazy sequence, not a list.
    /// </summary>
    public IEnumerable<SourcedValue> DcomTraceSteps { get; }
}
