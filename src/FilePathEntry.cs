public class FilePathEntry
{
}
