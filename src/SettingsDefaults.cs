internal sealed class SettingsDefaults
{
    private static readonly DefaultSettings _defaults;
}
