/// <summary>
/// Sealed service holding a single readonly ProcessRunner2 dependency.
/// </summary>
internal sealed class ScanService
{
    private readonly ProcessRunner2 _runner;
}
