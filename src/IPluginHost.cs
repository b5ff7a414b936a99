public interface IPluginHost
{
    bool IsEnabled { get; set; }
}
