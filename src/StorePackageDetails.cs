/*
 * Data shape for a store package's listing, with notes, SKU texts, images, legal text, language
 * and markets. Each property reads and writes its field with no checks. Each SerializedName
 * repeats the property's own name, so the serialized keys keep this PascalCase spelling. Many
 * members are typed object or List<object>, so their contents stay untyped here.
 */
using System.Collections.Generic;

public sealed class StorePackageDetails
{
	/// <summary>
	/// Contributors, features, display ranks and images are lists of object, so each element's real
	/// type is known only at run time.
	/// </summary>
	private List<object> contributors;
	private List<object> features;
	private string minimumNotes;
	private string recommendedNotes;
	private string releaseNotes;
	/// <summary>
	/// Typed object, like DeliveryDateOverlay and TextResources, so no structure is assumed for
	/// these values.
	/// </summary>
	private object displayPlatformProperties;
	private string skuDescription;
	private string skuTitle;
	private string skuButtonTitle;
	private object deliveryDateOverlay;
	private List<object> skuDisplayRank;
	private object textResources;
	private List<object> images;
	/// <summary>
	/// LegalText is the only member with its own named type, LegalTextInfo.
	/// </summary>
	private LegalTextInfo legalText;
	private string language;
	/// <summary>
	/// Markets is the only list with a known element type, string.
	/// </summary>
	private List<string> markets;

	[SerializedName("Contributors")]
	public List<object> Contributors
	{
		get => contributors;
		set => contributors = value;
	}

	[SerializedName("Features")]
	public List<object> Features
	{
		get => features;
		set => features = value;
	}

	[SerializedName("MinimumNotes")]
	public string MinimumNotes
	{
		get => minimumNotes;
		set => minimumNotes = value;
	}

	[SerializedName("RecommendedNotes")]
	public string RecommendedNotes
	{
		get => recommendedNotes;
		set => recommendedNotes = value;
	}

	[SerializedName("ReleaseNotes")]
	public string ReleaseNotes
	{
		get => releaseNotes;
		set => releaseNotes = value;
	}

	[SerializedName("DisplayPlatformProperties")]
	public object DisplayPlatformProperties
	{
		get => displayPlatformProperties;
		set => displayPlatformProperties = value;
	}

	[SerializedName("SkuDescription")]
	public string SkuDescription
	{
		get => skuDescription;
		set => skuDescription = value;
	}

	[SerializedName("SkuTitle")]
	public string SkuTitle
	{
		get => skuTitle;
		set => skuTitle = value;
	}

	[SerializedName("SkuButtonTitle")]
	public string SkuButtonTitle
	{
		get => skuButtonTitle;
		set => skuButtonTitle = value;
	}

	[SerializedName("DeliveryDateOverlay")]
	public object DeliveryDateOverlay
	{
		get => deliveryDateOverlay;
		set => deliveryDateOverlay = value;
	}

	[SerializedName("SkuDisplayRank")]
	public List<object> SkuDisplayRank
	{
		get => skuDisplayRank;
		set => skuDisplayRank = value;
	}

	[SerializedName("TextResources")]
	public object TextResources
	{
		get => textResources;
		set => textResources = value;
	}

	[SerializedName("Images")]
	public List<object> Images
	{
		get => images;
		set => images = value;
	}

	[SerializedName("LegalText")]
	public LegalTextInfo LegalText
	{
		get => legalText;
		set => legalText = value;
	}

	[SerializedName("Language")]
	public string Language
	{
		get => language;
		set => language = value;
	}

	[SerializedName("Markets")]
	public List<string> Markets
	{
		get => markets;
		set => markets = value;
	}
}
