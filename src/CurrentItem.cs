/// <summary>
/// Keeps fixed, private descriptive text fields and an ExecutablePath that is assigned only in an
/// object initializer.
/// </summary>
internal sealed class CurrentItem
{
    private readonly string _name;
    private readonly string _title;
    private readonly string _description;
    private readonly string _version;
    private readonly string _publisher;

    public string ExecutablePath
    {
        get; init;
    }
}
