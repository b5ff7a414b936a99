/// <summary>
/// Immutable record exposing a LabelValue Id and privately keeping a CompositeKey.
/// </summary>
[Frozen]
internal sealed record ProfileKey2 : DescriptorBase2
{
	private readonly CompositeKey _key;

	public LabelValue Id { get; init; }
}
