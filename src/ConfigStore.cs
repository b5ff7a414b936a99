public sealed class ConfigStore
{
	private static readonly object _sync;

	private static readonly string _path;
}
