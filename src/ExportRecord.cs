/// <summary>
/// Mutable export record holding a name, path, format, version string and count.
/// </summary>
internal sealed class ExportRecord
{
    private string name;

    private string path;

    private string format;

    private string version;

    private int count;
}
