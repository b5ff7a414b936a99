public class FileInfoModel
{
}
