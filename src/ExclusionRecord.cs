internal sealed class ExclusionRecord
{
    private readonly string _id;
    private readonly string _name;
    private readonly AvailabilityState _availability;
    private readonly string _reason;
    private readonly ThermalLevel _level;

    public string Id
    {
        get => _id;
        init => _id = value;
    }

    public string Name
    {
        get => _name;
        init => _name = value;
    }

    public string Reason
    {
        get => _reason;
        init => _reason = value;
    }
}
