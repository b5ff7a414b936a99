/// <summary>
/// Frozen readonly struct carrying a single public Name string, null by default.
/// </summary>
[Frozen]
internal readonly struct NameHolder
{
    public readonly string Name;
}
