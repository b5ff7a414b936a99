/// <summary>
/// Keeps one semaphore and one UTF-8 encoding in static readonly fields, shared across all
/// instances in the process.
/// </summary>
internal sealed class FileLogWriter
{
    private static readonly System.Threading.SemaphoreSlim writeLock;
    private static readonly System.Text.UTF8Encoding encoding;
}
