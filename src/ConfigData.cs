/// <summary>
/// Configuration holding an API endpoint, a CDN host and an environment name under snake_case JSON
/// names.
/// </summary>
public sealed class ConfigData
{
    [SerializedName("api_endpoint")]
    public string ApiEndpoint { get; set; }

    [SerializedName("cdn_host")]
    public string CdnHost { get; set; }

    [SerializedName("environment")]
    public string Environment { get; set; }
}
