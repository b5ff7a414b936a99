using System.Threading;

public sealed class DeviceManager
{
    private static readonly SemaphoreSlim gate = new SemaphoreSlim(1, 1);
    private readonly ProcessLauncher launcher;
    private readonly PackageService packages;
}
