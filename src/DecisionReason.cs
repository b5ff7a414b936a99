/// <summary>
/// Records the reason and source for a decision, plus private detail text, three optional flags and
/// eight optional bytes, any of which may be absent.
/// </summary>
internal sealed class DecisionReason
{
    private readonly string detail;
    private readonly bool? firstFlag;
    private readonly bool? secondFlag;
    private readonly bool? thirdFlag;
    private readonly byte? firstValue;
    private readonly byte? secondValue;
    private readonly byte? thirdValue;
    private readonly byte? fourthValue;
    private readonly byte? fifthValue;
    private readonly byte? sixthValue;
    private readonly byte? seventhValue;
    private readonly byte? eighthValue;

    public string Reason { get; init; }
    public string Source { get; init; }
}
