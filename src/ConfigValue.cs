/// <summary>
/// Abstract node in a configuration value tree, with a parent link, a depth and a type.
/// </summary>
internal abstract class ConfigValue
{
    private ConfigValue parent;

    private int depth;

    public abstract App.Views.ConfigValueKind Type { get; }
}
