/// <summary>
/// Static read-only string array shared by every caller.
/// </summary>
public static class TextSequences
{
    private static readonly string[] entries;
}
