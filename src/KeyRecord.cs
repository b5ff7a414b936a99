/// <summary>
/// A name used as a key; KeyComparer compares keys by their Value.
/// </summary>
public sealed class KeyRecord
{
    public string Value { get; }
}
