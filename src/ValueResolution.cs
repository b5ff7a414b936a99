/// <summary>
/// Serializable value text with a resolved flag and optional resolution text.
/// </summary>
internal sealed class ValueResolution
{
	[SerializedName("value")]
	public string? Value { get; set; }

	[SerializedName("resolved")]
	public bool Resolved { get; set; }

	[SerializedName("resolution")]
	public string? Resolution { get; set; }
}
