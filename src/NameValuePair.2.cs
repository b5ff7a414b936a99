/// <summary>
/// Pairs a config name with its config value as two settable properties.
/// </summary>
internal sealed class NameValuePair
{
    public ConfigName Name { get; set; }

    public ConfigValue Value { get; set; }
}
