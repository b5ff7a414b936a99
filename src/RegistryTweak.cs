using Microsoft.Win32;

public sealed class RegistryTweak
{
    private RegistryHive _hive;
    private string _keyPath;
    private string _valueName;
    private string _value;
    private bool _isApplied;
    private bool _isDisabled;

    public bool IsDisabled
    {
        get => _isDisabled;
        set => _isDisabled = value;
    }
}
