/// <summary>
/// Pairs a value name with whether that value is enabled.
/// </summary>
public sealed class SettingValueSource
{
    public string Name { get; set; }

    public bool IsEnabled { get; set; }
}
