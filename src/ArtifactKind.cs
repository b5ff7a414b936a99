/// <summary>
/// Where a startup entry is kept: a Run key of the registry, a startup folder or a scheduled task.
/// </summary>
public enum ArtifactKind
{
    RunKey,
    StartupFolder,
    Task,
}
