/*
 * One row on the tweaks page. It pairs a toggle bound to IsEnabled with an optional action button,
 * a status line and a group label. Raw name and action text sit beside the display versions.
 * Members without setters, such as HasToggle, the visibility values and IsActionEnabled, can only
 * be read by bindings.
 */
using System.Windows;
using System.Windows.Media;
using Material.Icons;

public sealed class TweakItem : NotifyingModel
{
    public string NameRaw { get; set; }
    public string Identifier { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string Group { get; set; }
    public string GroupKey { get; }
    public string RegistryValue { get; set; }
    /// <summary>
    /// Being internal, this override can only be set from inside this assembly, unlike the public
    /// IsEnabled.
    /// </summary>
    internal bool? IsEnabledOverride { get; set; }
    public bool? IsEnabled { get; set; }
    public Visibility ProVisibility { get; }
    public bool HasToggle { get; }
    public Visibility ToggleVisibility { get; }
    public MaterialIconKind Icon { get; set; }
    public DelegateCommand ActionCommand { get; set; }
    public string ActionTextRaw { get; set; }
    public string ActionText { get; }
    public MaterialIconKind ActionIcon { get; set; }
    public Visibility ActionVisibility { get; }
    public bool ActionInProgress { get; set; }
    public bool IsActionEnabled { get; }
    public string StatusText { get; set; }
    public SolidColorBrush StatusForeground { get; set; }
    public double StatusOpacity { get; set; }
}
