/// <summary>
/// Immutable single-string wrapper; Empty is never assigned, so it is the default instance and its
/// Value is null.
/// </summary>
internal readonly struct StringValue
{
    public static readonly StringValue Empty;

    public string Value { get; }
}
