/// <summary>
/// Carries one nullable score, which can be set only during initialization.
/// </summary>
internal sealed class ScoreRecord
{
    public double? Score { get; init; }
}
