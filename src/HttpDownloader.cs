public static class HttpDownloader
{
}
