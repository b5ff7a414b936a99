/*
 * Backs one tweak row in the interface. It holds settable text, a registry value, enabled and
 * toggle states and an optional action command, and it exposes get-only display members such as
 * style, visibility and status text. Both icons can also be set from names through two write-only
 * string properties.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Material.Icons;

public sealed class TweakItemViewModel : ObservableModel
{
    public string NameRaw { get; set; }

    public string Identifier { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public string Group { get; set; }

    public string GroupKey { get; }

    public string RegistryValue { get; set; }

    internal bool? PolicyOverride { get; set; }

    public bool? IsEnabled { get; set; }

    public bool? IsToggleChecked { get; set; }

    public Style CheckBoxStyle { get; }

    public string ToggleText { get; }

    public Visibility ProVisibility { get; }

    public bool HasToggle { get; }

    public Visibility ToggleVisibility { get; }

    public string IconString
    {
        // Has no getter; it only forwards a parsed name into Icon.
        set
        {
            // Parsing is case-sensitive. A null or unmatched name returns false and leaves Icon
            // unchanged instead of throwing. A numeric string such as "5" succeeds and stores that
            // raw value even if no member is defined for it.
            if (Enum.TryParse(value, out MaterialIconKind kind))
                Icon = kind;
        }
    }

    public MaterialIconKind Icon { get; set; }

    public RelayCommand ActionCommand { get; set; }

    public string ActionTextRaw { get; set; }

    public string ActionText { get; }

    public MaterialIconKind ActionIcon { get; set; }

    public string ActionIconString
    {
        set
        {
            // Follows the same rule as IconString: a failed or null parse keeps the previous
            // ActionIcon.
            if (Enum.TryParse(value, out MaterialIconKind kind))
                ActionIcon = kind;
        }
    }

    public Visibility ActionVisibility { get; }

    public bool ActionInProgress { get; set; }

    public bool IsPolicyEnabled { get; }

    public bool IsActionEnabled { get; }

    public string StatusText { get; set; }

    public SolidColorBrush StatusForeground { get; set; }

    public double StatusOpacity { get; set; }
}
