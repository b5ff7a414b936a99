public class DownloadService
{
}
