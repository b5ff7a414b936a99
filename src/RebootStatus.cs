/// <summary>
/// Holds whether a reboot is needed and a summary text, which is kept in its own backing field.
/// </summary>
public sealed class RebootStatus
{
    public bool RequiresReboot { get; set; }

    public string Summary
    {
        get => this.summary;
        set => this.summary = value;
    }

    private System.Collections.Generic.IReadOnlyList<InstallResult> results;
    private bool requiresReboot;
    private string summary;
}
