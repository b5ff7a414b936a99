/// <summary>
/// One target platform of a package: its code, with minimum and maximum-tested versions.
/// </summary>
public sealed class PlatformRequirement
{
  [SerializedName("platform.maxVersionTested")]
  public long PlatformMaxVersionTested { get; set; }

  [SerializedName("platform.minVersion")]
  public long PlatformMinVersion { get; set; }

  [SerializedName("platform.target")]
  public int PlatformTarget { get; set; }
}
