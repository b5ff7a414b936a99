/*
 * Maps a package manifest's dotted serialized keys onto properties: blob version, whether the
 * content is the main one, its package and product ids, content type, target platforms and two
 * policy records.
 */
using System.Collections.Generic;

public sealed class PackageManifest
{
  [SerializedName("blob.version")]
  public long BlobVersion { get; set; }

  [SerializedName("content.isMain")]
  public bool ContentIsMain { get; set; }

  [SerializedName("content.packageId")]
  public string ContentPackageId { get; set; }

  [SerializedName("content.productId")]
  public string ContentProductId { get; set; }

  [SerializedName("content.targetPlatforms")]
  public List<PlatformRequirement> ContentTargetPlatforms { get; set; }

  [SerializedName("content.type")]
  public int ContentType { get; set; }

  [SerializedName("policy")]
  public PolicyRecord Policy { get; set; }

  [SerializedName("policy2")]
  public ContentRatingInfo ExtendedPolicy { get; set; }
}
