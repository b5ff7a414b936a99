using System.Threading;
using System.Threading.Tasks;

internal sealed class SessionManager
{
    private static DebloatViewModel viewModel;
    private static bool isLoaded;
    private static readonly object syncRoot;
    private static Task runningTask;
    private static CancellationTokenSource cancellation;
    private static int attempts;
    private static bool isStarting;
    private static bool isStopping;
}
