/// <summary>
/// Exposes a process id and a state string as settable properties. The description, count, extra
/// text, optional number and notes are kept in private fields.
/// </summary>
internal sealed class DeviceInfo5 {
    private string descriptionText;
    private int itemCount;
    private string extraText;
    private int? optionalNumber;
    private string notesText;

    public int ProcessId {
        get;
        set;
    }

    public string State {
        get;
        set;
    }
}
