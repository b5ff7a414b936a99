/// <summary>
/// Sealed profile item exposing get-only Name and CompositeKey Path properties.
/// </summary>
[Frozen]
internal sealed class ProfileFileItem : ProfileItemBase
{
    private ProfileItemContext m_context;
    private NavigationItem3 m_navigation_item;

    public string Name { get; }

    public CompositeKey Path { get; }
}
