/// <summary>
/// Pairs a report reason value with its display text; both are read-only.
/// </summary>
internal sealed class ReportReason
{
    public App.Views.ReportReason Value => this.value;

    public string Display => this.display;

    private readonly App.Views.ReportReason value;
    private readonly string display;
}
