using System;
using System.IO;
using Newtonsoft.Json;

/// <summary>
/// Configuration holding an API endpoint, a CDN host and an environment name under snake_case JSON
/// names.
/// </summary>
public sealed class ConfigData
{
    /// <summary>
    /// The program's settings file, config.json in its folder under the user's local application data.
    /// </summary>
    public static string FilePath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "Program", "config.json");

    [SerializedName("api_endpoint")]
    public string ApiEndpoint { get; set; }

    [SerializedName("cdn_host")]
    public string CdnHost { get; set; }

    [SerializedName("environment")]
    public string Environment { get; set; }

    /// <summary>
    /// The settings as the file holds them; empty settings where there is no file.
    /// </summary>
    public static ConfigData Load() =>
        File.Exists(FilePath) ? JsonConvert.DeserializeObject<ConfigData>(File.ReadAllText(FilePath), SerializedNameContractResolver.Settings) ?? new ConfigData() : new ConfigData();
}
