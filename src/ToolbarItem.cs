/*
 * Describes one toolbar entry by its name, description, header text, Material icon and a private
 * category.
 */
using Material.Icons;

internal sealed class ToolbarItem
{
    private readonly string _category;

    public ToolbarItem(string category, string name, string description, string header, MaterialIconKind icon)
    {
        _category = category;
        Name = name;
        Description = description;
        Header = header;
        Icon = icon;
    }

    public string Name { get; }

    public string Description { get; }

    public string Header { get; }

    public MaterialIconKind Icon { get; }
}
