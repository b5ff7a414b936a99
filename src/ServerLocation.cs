/// <summary>
/// Pairs a city name with an active flag that callers can set.
/// </summary>
public sealed class ServerLocation
{
    public string City { get; set; }

    public bool IsActive { get; set; }
}
