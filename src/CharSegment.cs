/// <summary>
/// A read-only view of length chars inside a buffer, where index i reads buffer[start + i].
/// </summary>
[Marker]
internal struct CharSegment
{
    private readonly char[] buffer;
    
    private readonly int start;
    
    private readonly int length;

    public char this[int index] => buffer[start + index];

    public int Length => length;
}
