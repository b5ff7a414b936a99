/// <summary>
/// The interface texts that the toggles show.
/// </summary>
internal static class lang
{
    public static string Enabled => "Enabled";

    public static string Disabled => "Disabled";

    public static string PressToSwitchSetting => "Press to switch the setting";
}
