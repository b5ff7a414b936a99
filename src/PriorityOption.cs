/// <summary>
/// Pairs a fixed integer value with a display name that can be changed and is bound.
/// </summary>
public sealed class PriorityOption : ObservableModel
{
    private string _displayName;
    private readonly int _value;

    public PriorityOption(RegistryValueOption option)
    {
        _displayName = option.DisplayName;
        _value = System.Convert.ToInt32(option.RegistryValue, option.RegistryValue.StartsWith("0x") ? 16 : 10);
        RegistryValue = option.RegistryValue;
    }

    public int Value => _value;

    public string RegistryValue { get; }

    public string DisplayName
    {
        get => _displayName;
        set => Set(ref _displayName, value);
    }
}
