/// <summary>
/// Settings view model that stores a changed value as its StartupEntry unless read-only; a value of
/// any other type becomes null.
/// </summary>
internal sealed class TimedSource : SettingsViewModelBase
{
    private StartupEntry _entry;
    private readonly bool _isReadOnly;

    protected override void OnValueChanged(object value)
    {
        if (!_isReadOnly)
        {
            _entry = value as StartupEntry;
        }
    }
}
