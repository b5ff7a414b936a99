/// <summary>
/// Immutable value type of four 32-bit unsigned fields, 128 bits in all; copies can't be changed.
/// </summary>
internal readonly struct QuadWord
{
    private readonly uint first;
    private readonly uint second;
    private readonly uint third;
    private readonly uint fourth;
}
