/// <summary>
/// Eight stages numbered 0 to 7, with Completed, Cancelled and Error taking 5 to 7.
/// </summary>
public enum InstallStage
{
    Preparing = 0,
    ServicesSetup = 1,
    Downloading = 2,
    Installing = 3,
    ServicesRestore = 4,
    Completed = 5,
    Cancelled = 6,
    Error = 7
}
