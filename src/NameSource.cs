/// <summary>
/// Static class whose only member is a private, read-only string array.
/// </summary>
public static class NameSource
{
    private static readonly string[] names;
}
