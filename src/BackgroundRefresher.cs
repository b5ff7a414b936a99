/*
 * Keeps process-wide state for one background loop: two lock objects, a semaphore gate, the loop
 * task, its cancellation source, and flags for running and initialized.
 */
using System.Threading;
using System.Threading.Tasks;

internal sealed class BackgroundRefresher
{
    private static readonly object syncRoot;
    private static readonly object stateLock;
    private static readonly SemaphoreSlim gate;
    private static bool isRunning;
    private static Task loopTask;
    private static CancellationTokenSource cancellation;
    private static bool isInitialized;
    public static atc Instance;
}
