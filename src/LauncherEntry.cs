/*
 * Launcher item with display name, LaunchSource and command; arguments stays private.
 */
using App.Views;

internal sealed class LauncherEntry
{
    private string arguments;

    public string DisplayName { get; set; }

    public LaunchSource Source { get; set; }

    public string Command { get; set; }
}
