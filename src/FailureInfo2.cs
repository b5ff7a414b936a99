/// <summary>
/// Carries one failure reason, which can be set only during object initialization.
/// </summary>
internal sealed class FailureInfo2
{
    public string Reason { get; init; }
}
