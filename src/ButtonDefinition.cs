/// <summary>
/// A button's label and target url, each under a serialized key.
/// </summary>
public sealed class ButtonDefinition
{
	[SerializedName("label")]
	public string Label { get; set; }

	[SerializedName("url")]
	public string Url { get; set; }
}
