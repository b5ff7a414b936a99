/*
 * Data for one tweak option: a name, a description that can only be read, a checked state, a list
 * of TweakVariable entries and a Material icon. Enabled is a public field and not a property.
 */
using System.Collections.Generic;
using Material.Icons;

public sealed class TweakOption : NotifyingModel
{
    private bxg source;
    private string description;
    public bool Enabled;
    private bool isSelected;
    private List<TweakVariable> cvars;
    private MaterialIconKind icon;

    public string Name { get; set; }
    public string Description => description;
    public bool IsChecked { get; set; }

    public List<TweakVariable> CVars
    {
        get => cvars;
        set => cvars = value;
    }
    public MaterialIconKind Icon
    {
        get => icon;
        set => icon = value;
    }
}
