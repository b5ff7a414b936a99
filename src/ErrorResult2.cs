/// <summary>
/// Pairs a success flag with a reason string describing the outcome.
/// </summary>
internal sealed class ErrorResult2
{
    private readonly bool _succeeded;

    public string Reason { get; init; }
}
