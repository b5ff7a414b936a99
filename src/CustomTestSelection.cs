/*
 * Describes one selectable custom test by value, name, description and icon, with empty strings
 * and the Brain icon as defaults.
 */
using Material.Icons;

internal sealed class CustomTestSelection
{
    public string Value { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
    public string Description { get; init; } = string.Empty;
    public MaterialIconKind Icon { get; init; } = MaterialIconKind.Brain;
}
