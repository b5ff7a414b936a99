/// <summary>
/// Holds a blocked flag, a message, parameters and a reason.
/// </summary>
internal sealed class BlockReason2
{
    private readonly bool isBlocked;
    private readonly string message;
    private readonly ParameterSet parameters;

    public string Reason { get; init; }
}
