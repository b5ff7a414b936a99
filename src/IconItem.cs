/*
 * Plain data holder linking an id and description to a Material icon kind.
 */
using Material.Icons;

public sealed class IconItem
{
    public string Id { get; set; }

    public string Description { get; set; }

    public MaterialIconKind Icon { get; set; }
}
