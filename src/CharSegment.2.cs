using System.Runtime.CompilerServices;

/// <summary>
/// Represents a section of a character array.
/// </summary>
internal readonly struct CharSegment
{
    private readonly char[] chars;
    private readonly int start;
    private readonly int length;

    /// <summary>
    /// Gets the character at the specified index.
    /// </summary>
    [IndexerName("Chars")]
    public char this[int index] => chars[start + index];
}
