/// <summary>
/// Holds an unsigned minimum, maximum and step, all get-only.
/// </summary>
internal sealed class UintRange
{
    public uint Minimum { get; }

    public uint Maximum { get; }

    public uint Step { get; }
}
