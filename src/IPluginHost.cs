public interface IPluginHost
{
}
