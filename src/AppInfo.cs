/// <summary>
/// Carries an application's name and version string, both freely settable.
/// </summary>
public sealed class AppInfo
{
	public string Name { get; set; }

	public string Version { get; set; }
}
