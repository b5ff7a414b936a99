/// <summary>
/// Holds a state string anyone can set and a detail string with no accessor.
/// </summary>
internal sealed class ProcessStateInfo
{
    private string _state;
    private string _detail;

    public string State
    {
        get => _state;
        set => _state = value;
    }
}
