/*
 * Describes one restorable setting for display: its name, icon, current and target value cells,
 * and an optional reason that blocks restoring it. RestoreBlockVisibility and CanApply both come
 * from that reason.
 */
using System.Windows;
using Material.Icons;
using App.Views;

internal sealed class RestorableSetting
{
    private readonly string name;

    private readonly MaterialIconKind icon;

    private readonly SettingValueCell currentValue;

    private readonly SettingValueCell targetValue;

    private readonly string restoreBlockReason;

    public RestorableSetting(string name, MaterialIconKind icon, SettingValueCell currentValue, SettingValueCell targetValue, string restoreBlockReason)
    {
        this.name = name;
        this.icon = icon;
        this.currentValue = currentValue;
        this.targetValue = targetValue;
        this.restoreBlockReason = restoreBlockReason;
    }

    public string Name => name;

    public MaterialIconKind Icon => icon;

    public SettingValueCell CurrentValue => currentValue;

    public SettingValueCell TargetValue => targetValue;

    public string RestoreBlockReason => restoreBlockReason;

    public Visibility RestoreBlockVisibility
    {
        get
        {
            if (string.IsNullOrEmpty(restoreBlockReason))
            {
                return Visibility.Collapsed;
            }
            return Visibility.Visible;
        }
    }

    public bool CanApply
    {
        get
        {
            // The check uses IsNullOrEmpty, so whitespace counts as a reason: " " shows the block
            // and makes CanApply false.
            if (!string.IsNullOrEmpty(restoreBlockReason))
            {
                return false;
            }
            return true;
        }
    }
}
