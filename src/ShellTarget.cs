/*
 * Shows a firmware entry's display name.
 */
using App.Views;

public sealed class ShellTarget
{
    private readonly FirmwareEntry firmwareEntry;

    public ShellTarget(FirmwareEntry firmwareEntry)
    {
        this.firmwareEntry = firmwareEntry;
    }

    public string DisplayName => firmwareEntry.DisplayName;

    /// <summary>
    /// The registry class (under Software\Classes) whose shell keys hold the target's entries.
    /// </summary>
    public string ClassKey => firmwareEntry.Id;
}
