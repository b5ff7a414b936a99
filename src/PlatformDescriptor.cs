/*
 * With nullable annotations enabled, Variant is the only member this record declares as possibly
 * null.
 */
#nullable enable

[Frozen]
internal sealed record PlatformDescriptor : DescriptorBase2
{
    public NumericValue Id { get; init; }

    public string Name { get; init; }

    public CompositeKey Path { get; init; }

    public Fingerprint? Variant { get; init; }
}
