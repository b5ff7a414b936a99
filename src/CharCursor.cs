/// <summary>
/// Holds a character array and a current position that callers can read or set freely.
/// </summary>
internal struct CharCursor
{
    private char[] _chars;
    private int _position;

    public int Position
    {
        get => _position;
        set => _position = value;
    }
}
