public class FileRecord2
{
}
