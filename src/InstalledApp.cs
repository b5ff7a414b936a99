/*
 * Installed application's name, display name and install location, each empty by default.
 */
using System.Text.Json;

internal sealed class InstalledApp
{
	public string Name { get; init; } = string.Empty;

	public string DisplayName { get; init; } = string.Empty;

	public string InstallLocation { get; init; } = string.Empty;
}
