/// <summary>
/// Frozen abstract base whose one field, a CompositeKey, stays assignable for derived types.
/// </summary>
[Frozen]
internal abstract class ConfigBase
{
    private CompositeKey _key;
}
