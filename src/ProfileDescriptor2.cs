/// <summary>
/// Immutable record naming a profile by key, display name and composite path, all fixed at
/// initialization.
/// </summary>
[Frozen]
internal sealed record ProfileDescriptor2 : DescriptorBase2
{
    public KeyRecord Id
    {
        get;

        init;
    }

    public string DisplayName
    {
        get;

        init;
    }

    public CompositeKey Path
    {
        get;

        init;
    }
}
