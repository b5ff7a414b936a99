using System.IO;

public sealed class FileJournal
{
    private FileStream stream;

    private string path;

    private string name;

    private string title;

    private string description;
}
