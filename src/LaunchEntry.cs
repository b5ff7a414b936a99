/*
 * Plain mutable record of a key, name, path, CleanLaunchPath, Runs text, enabled flag and
 * ArtifactKind type.
 */
using App.Views;

internal sealed class LaunchEntry
{
    public string Key { get; set; }

    public string Name { get; set; }

    public string Path { get; set; }

    public string Runs { get; set; }

    public string CleanLaunchPath { get; set; }

    public bool IsEnabled { get; set; }

    public ArtifactKind Type { get; set; }
}
