/// <summary>
/// Carries only a name, which has no setter.
/// </summary>
internal sealed class RefreshInterval
{
    public string Name { get; }
}
