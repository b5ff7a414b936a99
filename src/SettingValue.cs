/// <summary>
/// Represents a user preference setting with a strongly-typed value and metadata.
/// </summary>
/// <typeparam name="T0">The data type of the setting value.</typeparam>
public sealed class SettingValue<T0>(string valueNameLoc, T0 value = default) : IPluginHost
{
    public ResultSink valueSource;
    private int _index;

    /// <summary>
    /// The localized display name of this setting.
    /// </summary>
    public string ValueNameLoc { get; } = valueNameLoc;

    /// <summary>
    /// The current value of the setting.
    /// </summary>
    public T0 Value { get; set; } = value;

    public bool IsEnabled { get; set; }
}
