internal sealed class TimedSource : SettingsViewModelBase
{
    private StartupEntry _entry;
    private readonly bool _isReadOnly;
}
