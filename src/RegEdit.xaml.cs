/// <summary>
/// Pairs a display name with its registry value. Both are set once in the constructor and are
/// read-only afterwards.
/// </summary>
public sealed class RegistryValueOption : ObservableModel
{
    private readonly string _displayName;
    private readonly string _registryValue;

    public RegistryValueOption(string displayName, string registryValue)
    {
        _displayName = displayName;
        _registryValue = registryValue;
    }

    public string DisplayName => _displayName;

    public string RegistryValue => _registryValue;
}
