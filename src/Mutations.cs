internal sealed class ClientRegistration
{
    private int _version;
    private string _clientId;

    [SerializedName("v")]
    public int Version
    {
        get => _version;
        set => _version = value;
    }

    [SerializedName("client_id")]
    public string ClientId
    {
        get => _clientId;
        set => _clientId = value;
    }
}

internal sealed class ConsentOption
{
    private bool _consentEnabled;

    [SerializedName("consent")]
    public bool ConsentEnabled
    {
        get => _consentEnabled;
        set => _consentEnabled = value;
    }
}
