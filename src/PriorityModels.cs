/*
 * Read-only preset cards with title, description and icon.
 */
using Material.Icons;

internal sealed class PriorityPreset
{
    public string Title { get; }
    public string Description { get; }
    public MaterialIconKind Icon { get; }
}
