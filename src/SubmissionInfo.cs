/*
 * Submission data whose properties map to snake_case keys through SerializedName attributes.
 */
using System.Collections.Generic;

internal sealed class SubmissionInfo
{
    [SerializedName("submission_id")]
    public string SubmissionId { get; set; }

    [SerializedName("upload_available")]
    public bool UploadAvailable { get; set; }

    /// <summary>
    /// The key is "required_artifacts"; each entry is a package asset.
    /// </summary>
    [SerializedName("required_artifacts")]
    public List<PackageAsset> RequiredArtifacts { get; set; }
}
