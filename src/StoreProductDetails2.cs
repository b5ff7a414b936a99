using System.Collections.Generic;

/// <summary>
/// Mirrors a store product's SKU details as serialized, with every property bound to a key spelled
/// exactly like its name. Fulfilment data, hardware properties and packages have concrete types.
/// Members typed as object or List of object, such as the enrollment URL, hardware requirement and
/// warning lists, bundled SKUs and extra identifiers, need a cast before their contents can be
/// used. LastUpdateDate and VersionString stay unparsed strings. IsRepurchasable is nullable, so an
/// absent value differs from false. The other flags read false and SkuDisplayRank reads zero until
/// assigned.
/// </summary>
public sealed class StoreProductDetails2
{
    private object earlyAdopterEnrollmentUrl;
    private StoreProductDetail fulfillmentData;
    private string fulfillmentType;
    private bool hasThirdPartyIAPs;
    private string lastUpdateDate;
    private SystemRequirements hardwareProperties;
    private List<object> hardwareRequirements;
    private List<object> hardwareWarningList;
    private string installationTerms;
    private List<StorePackageInfo> packages;
    private string versionString;
    private List<object> visibleToB2BServiceIds;
    private bool xboxXPA;
    private List<object> bundledSkus;
    private bool? isRepurchasable;
    private long skuDisplayRank;
    private object displayPhysicalStoreInventory;
    private List<object> additionalIdentifiers;
    private bool isTrial;
    private bool isPreOrder;
    private bool isBundle;

    [SerializedName("EarlyAdopterEnrollmentUrl")]
    public object EarlyAdopterEnrollmentUrl
    {
        get => earlyAdopterEnrollmentUrl;
        set => earlyAdopterEnrollmentUrl = value;
    }

    [SerializedName("FulfillmentData")]
    public StoreProductDetail FulfillmentData
    {
        get => fulfillmentData;
        set => fulfillmentData = value;
    }

    [SerializedName("FulfillmentType")]
    public string FulfillmentType
    {
        get => fulfillmentType;
        set => fulfillmentType = value;
    }

    [SerializedName("HasThirdPartyIAPs")]
    public bool HasThirdPartyIAPs
    {
        get => hasThirdPartyIAPs;
        set => hasThirdPartyIAPs = value;
    }

    [SerializedName("LastUpdateDate")]
    public string LastUpdateDate
    {
        get => lastUpdateDate;
        set => lastUpdateDate = value;
    }

    [SerializedName("HardwareProperties")]
    public SystemRequirements HardwareProperties
    {
        get => hardwareProperties;
        set => hardwareProperties = value;
    }

    [SerializedName("HardwareRequirements")]
    public List<object> HardwareRequirements
    {
        get => hardwareRequirements;
        set => hardwareRequirements = value;
    }

    [SerializedName("HardwareWarningList")]
    public List<object> HardwareWarningList
    {
        get => hardwareWarningList;
        set => hardwareWarningList = value;
    }

    [SerializedName("InstallationTerms")]
    public string InstallationTerms
    {
        get => installationTerms;
        set => installationTerms = value;
    }

    [SerializedName("Packages")]
    public List<StorePackageInfo> Packages
    {
        get => packages;
        set => packages = value;
    }

    [SerializedName("VersionString")]
    public string VersionString
    {
        get => versionString;
        set => versionString = value;
    }

    [SerializedName("VisibleToB2BServiceIds")]
    public List<object> VisibleToB2BServiceIds
    {
        get => visibleToB2BServiceIds;
        set => visibleToB2BServiceIds = value;
    }

    [SerializedName("XboxXPA")]
    public bool XboxXPA
    {
        get => xboxXPA;
        set => xboxXPA = value;
    }

    [SerializedName("BundledSkus")]
    public List<object> BundledSkus
    {
        get => bundledSkus;
        set => bundledSkus = value;
    }

    [SerializedName("IsRepurchasable")]
    public bool? IsRepurchasable
    {
        get => isRepurchasable;
        set => isRepurchasable = value;
    }

    [SerializedName("SkuDisplayRank")]
    public long SkuDisplayRank
    {
        get => skuDisplayRank;
        set => skuDisplayRank = value;
    }

    [SerializedName("DisplayPhysicalStoreInventory")]
    public object DisplayPhysicalStoreInventory
    {
        get => displayPhysicalStoreInventory;
        set => displayPhysicalStoreInventory = value;
    }

    [SerializedName("AdditionalIdentifiers")]
    public List<object> AdditionalIdentifiers
    {
        get => additionalIdentifiers;
        set => additionalIdentifiers = value;
    }

    [SerializedName("IsTrial")]
    public bool IsTrial
    {
        get => isTrial;
        set => isTrial = value;
    }

    [SerializedName("IsPreOrder")]
    public bool IsPreOrder
    {
        get => isPreOrder;
        set => isPreOrder = value;
    }

    [SerializedName("IsBundle")]
    public bool IsBundle
    {
        get => isBundle;
        set => isBundle = value;
    }
}
