/*
 * A read-only menu entry that gives a title, a description and a Material icon kind, all set once
 * and never changed.
 */
using Material.Icons;

internal sealed class MenuEntry
{
    private readonly AffinityMask2 affinityMask;

    private readonly string title;

    private readonly string description;

    private readonly MaterialIconKind icon;

    public string Title => title;

    public string Description => description;

    public MaterialIconKind Icon => icon;
}
