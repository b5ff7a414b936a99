/*
 * Maps the platform.minVersion, platform.maxVersionTested and platform.target keys; both versions
 * are 64-bit, the target a 32-bit int.
 */
#nullable enable
public sealed class PlatformVersionInfo
{
    [SerializedName("platform.maxVersionTested")]
    public long MaxVersionTested { get; set; }
    [SerializedName("platform.minVersion")]
    public long MinVersion { get; set; }
    [SerializedName("platform.target")]
    public int Target { get; set; }
}
