/// <summary>
/// A name used as a key; StringComparerCache compares keys by their Value.
/// </summary>
public sealed class NameKey
{
    public string Value { get; }
}
