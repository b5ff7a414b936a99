public class DownloadClient
{
}
