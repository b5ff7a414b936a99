/// <summary>
/// Signature metadata: the canonicalization scheme name, SHA-256 digests of the bundle manifest,
/// artifact manifest and canonical payload, and challenge binding info.
/// </summary>
internal sealed class ArtifactSignature
{
	[SerializedName("canonicalization")]
	public string Canonicalization { get; set; }

	[SerializedName("bundle_manifest_sha256")]
	public string BundleManifestSha256 { get; set; }

	[SerializedName("artifact_manifest_sha256")]
	public string ArtifactManifestSha256 { get; set; }

	[SerializedName("canonical_payload_sha256")]
	public string CanonicalPayloadSha256 { get; set; }

	[SerializedName("challenge_binding")]
	public ChallengeResponse ChallengeBindingInfo { get; set; }
}
