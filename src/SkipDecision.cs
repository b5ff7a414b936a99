/// <summary>
/// Records whether to skip, a rejection code, transient and user-override flags, and a reason.
/// </summary>
internal sealed class SkipDecision
{
private readonly bool shouldSkip;
private readonly RejectionCode rejectionCode;
private readonly bool isTransient;
private readonly bool isUserOverride;
private readonly string reason;
public string Reason { get; init; }
}
