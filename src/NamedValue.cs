/// <summary>
/// Carries only a name string, which has no setter.
/// </summary>
internal sealed class NamedValue
{
    public string Name { get; }
}
