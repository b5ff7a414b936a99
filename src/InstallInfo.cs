/*
 * Immutable record of install path, slug, install check and software id, set through init setters.
 */
using System.Text.Json.Serialization;

internal sealed record InstallInfo
{
    public string BaseInstallPath
    {
        get;
        init;
    }

    public string BaseSlug
    {
        get;
        init;
    }

    public string InstallCheck
    {
        get;
        init;
    }

    /// <summary>
    /// Only SoftwareId has an explicit JSON name; the other properties use their own names, subject
    /// to the serializer's naming policy.
    /// </summary>
    [JsonPropertyName("softwareId")]
    public string SoftwareId
    {
        get;
        init;
    }
}
