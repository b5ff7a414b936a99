/// <summary>
/// Mutable profile with a name, a description, an enabled flag and an order number.
/// </summary>
public sealed class DeviceProfile
{
    private string name;

    private string description;

    private bool isEnabled;

    private int order;
}
