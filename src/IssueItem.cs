/*
 * Wraps an issue card's title, description, icon and optional action text, passing the same
 * arguments on to the base model; a click on the action goes through a guard that blocks
 * overlapping runs.
 */
#nullable enable

using Material.Icons;
using System;
using System.Threading.Tasks;
using System.Windows;

internal sealed class IssueItem(
    string title,
    string description,
    MaterialIconKind icon,
    string? actionText = null,
    Func<bool?>? runAction = null,
    Action? onAppeared = null) : ActionCardItem(title, description, icon, actionText, runAction, null, onAppeared)
{
    private readonly ActionCardItem card = null!;
    private bool isRunning;
    private RelayCommand? command;

    public string Title { get; } = title;
    public string Description { get; } = description;
    public MaterialIconKind Icon { get; } = icon;
    /// <summary>
    /// Null action text falls back to the label Refresh.
    /// </summary>
    public string ActionText { get; } = actionText ?? "Refresh";
    public Visibility ActionVisibility => runAction != null ? Visibility.Visible : Visibility.Collapsed;
    public RelayCommand? ActionCommand => runAction == null ? null : command ??= new RelayCommand(() => OnActionClick(this, null!));

    private async void OnActionClick(object sender, RoutedEventArgs e)
    {
        _ = sender;
        // While an earlier click is still awaiting, another click returns at once; the finally
        // block clears the flag even if the action throws.
        if (isRunning) return;

        try
        {
            isRunning = true;
            await RunActionAsync();
        }
        finally
        {
            isRunning = false;
        }
    }

    private async Task RunActionAsync()
    {
        runAction?.Invoke();
        await Task.CompletedTask;
    }
}
