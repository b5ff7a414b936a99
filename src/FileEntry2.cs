public class FileEntry2
{
}
