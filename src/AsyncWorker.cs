/// <summary>
/// Sealed class whose only state is a read-only WorkerSession reference.
/// </summary>
internal sealed class AsyncWorker
{
    private readonly WorkerSession session;
}
