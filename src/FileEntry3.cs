public class FileEntry3
{
}
