public sealed class NotificationEntry
{
    private string _id;
    private string _icon;
    private int? _priority;
    private DetectionPatterns _when;

    public string Id
    {
        get => _id;
        set => _id = value;
    }

    public string Icon
    {
        get => _icon;
        set => _icon = value;
    }

    public int? Priority
    {
        get => _priority;
        set => _priority = value;
    }

    public DetectionPatterns When
    {
        get => _when;
        set => _when = value;
    }
}
