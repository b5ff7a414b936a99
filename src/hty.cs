/// <summary>
/// A name used as a key; its comparer compares keys by their Value.
/// </summary>
public sealed class hty
{
    public string Value { get; }
}
