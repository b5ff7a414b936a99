/*
 * Toggleable option for one InterruptMode. The mode and display name are readonly, and only
 * IsEnabled can change.
 */
using System.Windows;

public sealed class ModeOption : NotifyingModel
{
    private bool isEnabled;
    private readonly App.Views.InterruptMode mode;
    private readonly string displayName;

    public ModeOption(App.Views.InterruptMode mode, string displayName)
    {
        this.mode = mode;
        this.displayName = displayName;
    }

    public App.Views.InterruptMode Mode => mode;

    public string DisplayName => displayName;

    /// <summary>
    /// True while this mode is the one chosen.
    /// </summary>
    public bool IsEnabled { get => isEnabled; set => Set(ref isEnabled, value); }
}
