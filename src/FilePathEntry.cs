public class FilePathEntry
{
    public string OriginalPath { get; set; }

    public string Message { get; set; }
}
