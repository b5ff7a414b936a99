/*
 * Shows a firmware entry's Message as its display name.
 */
using App.Views;

public sealed class ShellTarget
{
    private readonly FirmwareEntry firmwareEntry;

    public string DisplayName => firmwareEntry.Message;
}
