public sealed partial class NameFilter : IRegistryFilter
{
	private ILogSink _log;

	/// <summary>
	/// Static list of names that every instance of the filter shares.
	/// </summary>
	private static readonly string[] _names;
}
