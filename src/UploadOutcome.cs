/*
 * Reports an upload's state, reason text and error envelope, all fixed after initialization.
 */
using App.Views;

internal sealed class UploadOutcome
{
    private readonly string _detail;
    private readonly DriverHealthReport _report;

    public UploadState Status { get; init; }

    public string Reason { get; init; }

    public ErrorEnvelope Error { get; init; }
}
