/// <summary>
/// A saved settings profile: its file and the snapshot it holds.
/// </summary>
public class ScheduleSettings
{
    public string FilePath { get; set; }

    internal CloudState State { get; set; }
}
