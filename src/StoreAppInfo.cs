/// <summary>
/// Store app details mapped from serialized names. It holds the first availability date as text,
/// lists of supported languages and markets, and package IDs typed as object, so those IDs are kept
/// without a fixed type.
/// </summary>
public sealed class StoreAppInfo
{
	private string firstAvailableDate;

	private System.Collections.Generic.List<string> supportedLanguages;

	private object packageIds;

	private System.Collections.Generic.List<string> markets;

	[SerializedName("FirstAvailableDate")]
	public string FirstAvailableDate
	{
		get;
		set;
	}

	[SerializedName("SupportedLanguages")]
	public System.Collections.Generic.List<string> SupportedLanguages
	{
		get;
		set;
	}

	[SerializedName("PackageIds")]
	public object PackageIds
	{
		get;
		set;
	}

	[SerializedName("Markets")]
	public System.Collections.Generic.List<string> Markets
	{
		get;
		set;
	}
}
