/// <summary>
/// An immutable diagnostics report made of eight readonly text fields. Status and TechnicalDetails
/// can only be set in object initializers inside the class itself.
/// </summary>
internal sealed class DiagnosticsReport
{
    private readonly string headerText;
    private readonly string summaryText;
    private readonly string causeText;
    private readonly string hintText;
    private readonly string sourceText;
    private readonly string timeText;
    private readonly string machineText;
    private readonly string versionText;

    public string Status { get; private init; }
    public string TechnicalDetails { get; private init; }
}
