/// <summary>
/// Pairs a name with a SHA-256 string, serialized as name and sha256.
/// </summary>
internal sealed class ManifestEntry
{
    [SerializedName("name")]
    public string Name { get; set; }

    [SerializedName("sha256")]
    public string Sha256 { get; set; }
}
