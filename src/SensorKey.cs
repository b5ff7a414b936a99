/// <summary>
/// Holds only a name string, set once at initialization.
/// </summary>
internal sealed class SensorKey
{
    public string Name { get; init; }
}
