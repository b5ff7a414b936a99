/// <summary>
/// One server the program can reach: a country code, its display name, an address and a port.
/// </summary>
public sealed class NetworkPeer
{
    public NetworkPeer(string code, string name, string address, int port)
    {
        Code = code;
        Name = name;
        Address = address;
        Port = port;
    }

    public string Code { get; }

    public string Name { get; }

    public string Address { get; }

    public int Port { get; }
}
