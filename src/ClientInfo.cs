/// <summary>
/// Client identity carried as JSON: the protocol, the application name and the application version,
/// each mapped to a snake_case key by SerializedName.
/// </summary>
internal sealed partial class ClientInfo
{
    private string clientProtocol;

    private string application;

    private string applicationVersion;

    [SerializedName("client_protocol")]
    public string ClientProtocol
    {
        get;
        set;
    }

    [SerializedName("application")]
    public string Application
    {
        get;
        set;
    }

    [SerializedName("application_version")]
    public string ApplicationVersion
    {
        get;
        set;
    }
}
