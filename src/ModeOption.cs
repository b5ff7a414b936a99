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

    public App.Views.InterruptMode Mode { get; }

    public string DisplayName { get; }

    public bool IsEnabled { get; set; }
}
