using NvidiaX.NVIDIA.Native.NVAPI;

/// <summary>
/// A session over the driver's settings database: its profiles, their applications and settings.
/// </summary>
public class DriverSession
{
    private readonly string path;

    public DriverSession(string path)
    {
        this.path = path;
        Reload();
    }

    public DrsDatabase Database { get; private set; }

    /// <summary>
    /// Reads the database again, dropping what was not saved.
    /// </summary>
    public void Reload() => Database = DrsDatabase.Load(path);
}
