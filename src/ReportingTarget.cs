/// <summary>
/// Serializable pair of a level and a system id, bound to the keys "level" and "systemId" by
/// attribute.
/// </summary>
public sealed class ReportingTarget
{
    private int _level;
    private int _systemId;

    [SerializedName("level")]
    public int Level
    {
        get => _level;
        set => _level = value;
    }

    [SerializedName("systemId")]
    public int SystemId
    {
        get => _systemId;
        set => _systemId = value;
    }
}
