/// <summary>
/// Server record: Key is init-only; Name, Frame, Cpu and Gpu are get-only.
/// </summary>
internal sealed class ServerInfo
{
    public string Key { get; init; }

    public string Name { get; }

    public string Frame { get; }

    public string Cpu { get; }

    public string Gpu { get; }
}
