using System.IO;

public sealed class FileJournal
{
    private FileStream stream;

    private string path;

    private string name;

    private string title;

    private string description;

    public FileJournal()
    {
    }

    /// <summary>
    /// The journal of the file at the given path.
    /// </summary>
    public FileJournal(string path, string name)
    {
        this.path = path;
        this.name = name;
    }
}
