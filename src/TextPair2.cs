/// <summary>
/// Holds two strings that cannot change once construction ends.
/// </summary>
internal sealed class TextPair2
{
    private readonly string first;
    private readonly string second;
}
