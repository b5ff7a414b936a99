public sealed class ConfigStore
{
	private static readonly object _sync;

	private static readonly string _path;

	/// <summary>
	/// The opacity of the screens' main content: 1 once their data has loaded.
	/// </summary>
	public double Opacity { get; set; }
}
