/// <summary>
/// Selectable option: a fixed integer value with a display name changed through Set.
/// </summary>
public sealed class ValueOption : NotifyingModel
{
    private string _displayName;
    private readonly int _value;

    public int Value => _value;

    public string DisplayName
    {
        get => _displayName;
        set => Set(ref _displayName, value);
    }
}
