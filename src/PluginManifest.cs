public sealed class PluginManifest
{
    private string name;
    private string version;
    private string author;
    private string description;
    private string path;
}
