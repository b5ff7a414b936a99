/*
 * A failure result pairing a reason with free-text details, under the JSON names "reason" and
 * "details".
 */
using App.Views;

internal sealed class FailureDetails2
{
    [SerializedName("reason")]
    public ReportReason Reason { get; set; }

    [SerializedName("details")]
    public string Details { get; set; }
}
