/// <summary>
/// Immutable wrapper for one string; a default instance holds null.
/// </summary>
internal readonly struct StringValue2
{
    private readonly string value;

    public string Value => value;
}
