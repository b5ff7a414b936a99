/// <summary>
/// Four comparison results: matched, mismatch, incomplete, or no change demonstrated.
/// </summary>
internal enum ComparisonOutcome
{
    Matched,
    Mismatch,
    Incomplete,
    NoChangeDemonstrated
}
