/// <summary>
/// Sealed class holding two readonly strings, a name and an address.
/// </summary>
internal sealed class ConnectionInfo
{
    private readonly string _name;
    private readonly string _address;
}
