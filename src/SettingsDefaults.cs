internal sealed class SettingsDefaults
{
    private static readonly DefaultSettings _defaults;
    private static readonly SettingsDefaults defaultInstance = new SettingsDefaults();

    public static SettingsDefaults GetDefault() => defaultInstance;
}
