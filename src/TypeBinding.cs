/// <summary>
/// Frozen record holding normalized text, a name and a composite key.
/// </summary>
[Frozen]
internal sealed record TypeBinding : DescriptorBase2
{
    private readonly NormalizedText text;
    private readonly string name;
    private readonly CompositeKey key;
}
