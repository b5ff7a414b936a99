/*
 * Read-only preset cards with title, description and icon, plus options pairing display names with
 * registry values.
 */
using Material.Icons;

internal sealed class PriorityPreset
{
    public string Title { get; }
    public string Description { get; }
    public MaterialIconKind Icon { get; }
}

public sealed class PriorityOption : NotifyingModel
{
    public string DisplayName { get; }
    public string RegistryValue { get; }
}
