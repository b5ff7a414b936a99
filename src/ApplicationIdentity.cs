/// <summary>
/// A rich presence subtype that holds an application ID and a name, which only the class can set,
/// each mapped to a JSON key.
/// </summary>
internal sealed class ApplicationIdentity : RichPresence
{
    private string applicationId;
    private string name;
    [SerializedName("application_id")]
    public string ApplicationId2 { get; private set; }
    [SerializedName("name")]
    public string Name { get; private set; }
}
