/// <summary>
/// Pairs a validation state with a reason; both can be set only during object initialization.
/// </summary>
internal sealed class OperationOutcome
{
    public ValidationState State { get; init; }

    public string Reason { get; init; }
}
