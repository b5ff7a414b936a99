/// <summary>
/// Holds a read-only name and value; only Name is exposed.
/// </summary>
internal sealed class NameHolder3
{
    private readonly string _name;
    private readonly string _value;

    public string Name => _name;
}
