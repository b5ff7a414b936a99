/// <summary>
/// Two public read-only flags, IsReadOnly and IsFixed, set once per instance.
/// </summary>
internal sealed class FlagPair
{
    public readonly bool IsReadOnly;

    public readonly bool IsFixed;
}
