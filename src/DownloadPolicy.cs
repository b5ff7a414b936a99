public class DownloadPolicy
{
}
