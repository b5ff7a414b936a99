/*
 * Declares a refresher whose fields are all static, so every instance shares them, plus a handler
 * delegate that takes a DescriptorBase.
 */
using System.Threading;
using System.Threading.Tasks;

public sealed class ProfileRefresher
{
	private static MsiDeviceSettings deviceSettings;

	private static bool isRefreshing;

	private static Task refreshTask;

	private static readonly SemaphoreSlim refreshLock;
}
public delegate void ProfileChangedHandler(object sender, DescriptorBase e);
