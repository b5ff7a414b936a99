/*
 * Shape of one store product entry, with each property tagged by a SerializedName equal to its own
 * name.
 */
using System.Collections.Generic;

public sealed class StoreProduct2
{
	[SerializedName("EarlyAdopterEnrollmentUrl")]
	public object EarlyAdopterEnrollmentUrl { get; set; }

	[SerializedName("FulfillmentData")]
	public FulfillmentInfo FulfillmentData { get; set; }

	[SerializedName("FulfillmentType")]
	public string FulfillmentType { get; set; }

	[SerializedName("HasThirdPartyIAPs")]
	public bool HasThirdPartyIAPs { get; set; }

	/// <summary>
	/// Kept as text; this class does no date parsing.
	/// </summary>
	[SerializedName("LastUpdateDate")]
	public string LastUpdateDate { get; set; }

	[SerializedName("HardwareProperties")]
	public SystemRequirements HardwareProperties { get; set; }

	/// <summary>
	/// With no initializer, this and the other lists stay null until assigned.
	/// </summary>
	[SerializedName("HardwareRequirements")]
	public List<object> HardwareRequirements { get; set; }

	[SerializedName("HardwareWarningList")]
	public List<object> HardwareWarningList { get; set; }

	[SerializedName("InstallationTerms")]
	public string InstallationTerms { get; set; }

	[SerializedName("Packages")]
	public List<StorePackage> Packages { get; set; }

	[SerializedName("VersionString")]
	public string VersionString { get; set; }

	[SerializedName("VisibleToB2BServiceIds")]
	public List<object> VisibleToB2BServiceIds { get; set; }

	[SerializedName("XboxXPA")]
	public bool XboxXPA { get; set; }

	[SerializedName("BundledSkus")]
	public List<object> BundledSkus { get; set; }

	/// <summary>
	/// Nullable, unlike the other flags, so an absent value stays distinct from false.
	/// </summary>
	[SerializedName("IsRepurchasable")]
	public bool? IsRepurchasable { get; set; }

	/// <summary>
	/// A 64-bit integer rather than the int used elsewhere.
	/// </summary>
	[SerializedName("SkuDisplayRank")]
	public long SkuDisplayRank { get; set; }

	[SerializedName("DisplayPhysicalStoreInventory")]
	public object DisplayPhysicalStoreInventory { get; set; }

	[SerializedName("AdditionalIdentifiers")]
	public List<object> AdditionalIdentifiers { get; set; }

	[SerializedName("IsTrial")]
	public bool IsTrial { get; set; }

	[SerializedName("IsPreOrder")]
	public bool IsPreOrder { get; set; }

	[SerializedName("IsBundle")]
	public bool IsBundle { get; set; }
}
