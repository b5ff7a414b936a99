/// <summary>
/// Records one platform a package targets, with its name and its minimum and maximum tested
/// versions stored as numbers.
/// </summary>
public sealed class PlatformDependency
{
    [SerializedName("MaxTested")]
    public long MaxTested { get; set; }

    [SerializedName("MinVersion")]
    public long MinVersion { get; set; }

    [SerializedName("PlatformName")]
    public string PlatformName { get; set; }
}
