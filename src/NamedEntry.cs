/// <summary>
/// Name with a private value and description; only the name is exposed.
/// </summary>
internal sealed class NamedEntry
{
    private readonly string value;
    private readonly string description;

    public string Name { get; }
}
