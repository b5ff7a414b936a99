/*
 * Read-only module description: name, optional title, description, icon, category, enabled and
 * recommended flags, items, a kind, min/max bounds and extra data.
 */
using System.Collections.Generic;
using Material.Icons;

internal sealed class ModuleDescriptor
{
    readonly string name;

    readonly string? title;

    readonly string description;

    readonly MaterialIconKind icon;

    readonly string category;

    readonly bool isEnabled;

    readonly bool isRecommended;

    /// <summary>
    /// The only public member.
    /// </summary>
    public bool IsRecommended => isRecommended;

    readonly IReadOnlyList<KeyValueItem> items;

    readonly dgi kind;

    readonly long minValue;

    readonly long maxValue;

    readonly exr extra;
}
