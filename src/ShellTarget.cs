/*
 * Shows a firmware entry's display name.
 */
using App.Views;

public sealed class ShellTarget
{
    private readonly FirmwareEntry firmwareEntry;

    public string DisplayName => firmwareEntry.DisplayName;
}
