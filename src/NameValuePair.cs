/// <summary>
/// Immutable pair whose constructor takes the value first, then the name.
/// </summary>
internal sealed class NameValuePair
{
    public NameValuePair(string value, string name)
    {
        Value = value;
        Name = name;
    }

    public string Value { get; }
    public string Name { get; }
}
