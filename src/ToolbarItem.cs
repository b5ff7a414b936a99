/*
 * Describes one toolbar entry by its name, description, header text, Material icon and a private
 * category.
 */
using Material.Icons;

internal sealed class ToolbarItem
{
    private readonly string _category;

    public string Name { get; }

    public string Description { get; }

    public string Header { get; }

    public MaterialIconKind Icon { get; }
}
