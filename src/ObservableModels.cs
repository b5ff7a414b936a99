/*
 * Holds the view models and flat records behind installed-app rows, store app tiles, game rows,
 * console command entries and store catalog data. The classes that derive from NotifyingModel send
 * writes to their bindable properties through the base SetProperty. Their get-only members and
 * plain auto-properties have no such hook. The other classes are plain data shapes whose members
 * carry SerializedName keys. They have no behaviour of their own, so any parsing, conversion or
 * null handling of their values falls to whoever reads them.
 */
using System;
using System.Collections.Generic;
using P = Material.Icons.MaterialIconKind;
using K = System.Windows.Media.Color;

/// <summary>
/// One installed-app row. Name, Id, Icon and Description are get-only. The delete mark and the
/// three status members (text, brush and opacity) are writable through SetProperty, so a row's
/// status can change without touching its identity.
/// </summary>
internal sealed class AppListItem : NotifyingModel
{
    private PackageInfo package;
    private NameFormatter nameFormatter;
    private bool toDelete;
    private bool running;
    private System.Windows.Media.SolidColorBrush statusForeground;
    private double statusOpacity;
    private string status;
    private System.Threading.CancellationTokenSource statusCancellation;

    public string Name { get; }
    public string Id { get; }
    public System.Windows.Media.Imaging.BitmapSource Icon { get; }
    public string Description { get; }

    public bool ToDelete
    {
        get => toDelete;
        set => SetProperty(ref toDelete, value);
    }

    public System.Windows.Media.SolidColorBrush StatusForeground
    {
        get => statusForeground;
        set => SetProperty(ref statusForeground, value);
    }

    public double StatusOpacity
    {
        get => statusOpacity;
        set => SetProperty(ref statusOpacity, value);
    }

    public string Status
    {
        get => status;
        set => SetProperty(ref status, value);
    }
}

/// <summary>
/// Carries a close reason under close_reason and a process id under pid. Reason is declared as a
/// public field, while Pid is a property.
/// </summary>
internal sealed class ClosePayload : ResourceBase2
{
    [SerializedName("close_reason")]
    public string Reason;
    [SerializedName("pid")]
    public int Pid { get; set; }
}

/// <summary>
/// Pairs one SKU with its availabilities. Nothing here initializes Availabilities, so it stays null
/// until assigned and readers must check it before enumerating.
/// </summary>
public sealed class DisplaySkuAvailability
{
    [SerializedName("Sku")]
    public StoreProduct Sku { get; set; }
    [SerializedName("Availabilities")]
    public List<SkuAvailability> Availabilities { get; set; }
}

/// <summary>
/// Error event holding a PipeStatus code and message text. Both setters are internal, so only code
/// in the same assembly can fill them.
/// </summary>
public sealed class ErrorEventInfo : EventBase
{
    public override App.Views.PipeOpcode Type { get; }

    [SerializedName("code")]
    public PipeStatus Code { get; internal set; }

    [SerializedName("message")]
    public string Message { get; internal set; }
}

internal sealed class TestingArea
{
    public string Name {get; set;}
    public System.Windows.Media.Imaging.BitmapSource Icon { get; set; }
}

/// <summary>
/// One console command: its name, default value and description, plus three independent flags,
/// IsCheat, IsClient and IsServer. Because the flags are separate booleans, any combination can be
/// true at once, for example both IsClient and IsServer.
/// </summary>
internal sealed class GameCheatInfo
{
    private CommandDefinition definition;

    public string Command { get; }
    public string DefaultValue { get; }
    public bool IsCheat { get; }
    public bool IsClient { get; }
    public bool IsServer { get; }
    public string Description { get; }
}

/// <summary>
/// Client conditions and a start and end time for a set of resource ids. Nothing here checks that
/// StartDate comes before EndDate, and ResourceSetIds is null until assigned.
/// </summary>
public sealed class ConditionSet
{
    [SerializedName("ClientConditions")]
    public PlatformSettings ClientConditions { get; set; }

    [SerializedName("EndDate")]
    public DateTime EndDate { get; set; }

    [SerializedName("ResourceSetIds")]
    public List<string> ResourceSetIds { get; set; }

    [SerializedName("StartDate")]
    public DateTime StartDate { get; set; }
}

/// <summary>
/// View model for one store app tile. Only DynamicLight, AppXIconUrl and Information write through
/// SetProperty. The other AppX members, the icons and the status members are plain auto-properties
/// with no change hook.
/// </summary>
internal sealed class AppViewModel : NotifyingModel
{
    private ApiClient3 apiClient;
    private AppInstallViewModel installViewModel;
    public bool isUpdating;
    private K dynamicLight;
    private string iconUrl;
    public string informationText;

    public K DynamicLight 
    {
        get => dynamicLight;
        set => SetProperty(ref dynamicLight, value);
    }
    public string AppXName { get; set; }
    public bool IsInstalled { get; set; }
    public string AppXAverageRating { get; set; }
    public string AppXProductID { get; set; }
    public bool AppXIsChecked { get; set; }
    /// <summary>
    /// Write-only: there is no getter, so the stored URL can only be read back from the iconUrl
    /// field.
    /// </summary>
    public string AppXIconUrl { set => SetProperty(ref iconUrl, value); }
    public string Information
    {
        get => informationText;
        set => SetProperty(ref informationText, value);
    }
    public System.Windows.Media.Imaging.BitmapSource AppXIcon { get; set; }
    public System.Windows.Media.Imaging.BitmapSource AppXIconBlur { get; set; }
    /// <summary>
    /// Size and price are doubles. IsPaid is a separate flag and is not derived from AppXPrice.
    /// </summary>
    public double AppXSize { get; set; }
    public double AppXPrice { get; set; }
    public bool IsPaid { get; set; }
    public string StatusText { get; set; }
    public System.Windows.Media.SolidColorBrush StatusColor { get; set; }
    public double StatusOpacity { get; set; }
}


/// <summary>
/// One product image, described by its type, URL, caption, pixel size, colors and position info.
/// Height and Width are ints that stay 0 unless set. The colors and the position info are kept as
/// raw strings.
/// </summary>
public sealed class ProductImage
{
    [SerializedName("imageType")]
    public string ImageType { get; set; }

    [SerializedName("url")]
    public string Url { get; set; }

    [SerializedName("caption")]
    public string Caption { get; set; }

    [SerializedName("height")]
    public int Height { get; set; }

    [SerializedName("width")]
    public int Width { get; set; }

    [SerializedName("backgroundColor")]
    public string BackgroundColor { get; set; }

    [SerializedName("foregroundColor")]
    public string ForegroundColor { get; set; }

    [SerializedName("imagePositionInfo")]
    public string ImagePositionInfo { get; set; }
}

/// <summary>
/// A named device setting. SettingValue is a get-only uint and HexValue is a separate string;
/// nothing in this class converts between the two.
/// </summary>
[ResourceAttributeBase]
public sealed class DeviceSetting
{
    public uint SettingValue {get; }
    [SerializedName("UserfriendlyName")]
    public string UserfriendlyName { get; set; }

    [SerializedName("HexValue")]
    public string HexValue { get; set; }
}

/// <summary>
/// Full catalog record for one product. Most yes-or-no fields, such as isUniversal, hasFreeTrial
/// and isCompatible, are typed as strings, so readers must compare text; only gamingOptionsXboxLive
/// and isGamingAppOnly are bool. Price is a long held apart from the string fields DisplayPrice and
/// StrikethroughPrice. Every list member is null until assigned.
/// </summary>
public sealed class ProductDetails
{
    [SerializedName("categories")]
    public List<string> Categories { get; set; }

    [SerializedName("images")]
    public List<ProductImage> Images { get; set; }

    [SerializedName("productId")]
    public string ProductId { get; set; }

    [SerializedName("title")]
    public string Title { get; set; }

    [SerializedName("shortTitle")]
    public string ShortTitle { get; set; }

    [SerializedName("titleLayout")]
    public string TitleLayout { get; set; }

    [SerializedName("description")]
    public string Description { get; set; }

    [SerializedName("publisherName")]
    public string PublisherName { get; set; }

    [SerializedName("publisherId")]
    public string PublisherId { get; set; }

    [SerializedName("isUniversal")]
    public string IsUniversal { get; set; }

    [SerializedName("language")]
    public string Language { get; set; }

    [SerializedName("bgColor")]
    public string BackgroundColor { get; set; }

    [SerializedName("fgColor")]
    public string ForegroundColor { get; set; }

    [SerializedName("averageRating")]
    public string AverageRating { get; set; }

    [SerializedName("ratingCount")]
    public string RatingCount { get; set; }

    [SerializedName("hasFreeTrial")]
    public string HasFreeTrial { get; set; }

    [SerializedName("productType")]
    public string ProductType { get; set; }

    [SerializedName("price")]
    public long Price { get; set; }

    [SerializedName("currencySymbol")]
    public string CurrencySymbol { get; set; }

    [SerializedName("currencyCode")]
    public string CurrencyCode { get; set; }

    [SerializedName("displayPrice")]
    public string DisplayPrice { get; set; }

    [SerializedName("strikethroughPrice")]
    public string StrikethroughPrice { get; set; }

    [SerializedName("developerName")]
    public string DeveloperName { get; set; }

    [SerializedName("productFamilyName")]
    public string ProductFamilyName { get; set; }

    [SerializedName("mediaType")]
    public string MediaType { get; set; }

    [SerializedName("contentIds")]
    public List<string> ContentIds { get; set; }

    [SerializedName("packageFamilyNames")]
    public List<string> PackageFamilyNames { get; set; }

    [SerializedName("subcategoryName")]
    public string SubcategoryName { get; set; }

    [SerializedName("alternateIds")]
    public List<ProductIdentifier> AlternateIds { get; set; }

    [SerializedName("collectionItemType")]
    public string CollectionItemType { get; set; }

    [SerializedName("numberOfSeasons")]
    public string NumberOfSeasons { get; set; }

    [SerializedName("releaseDateUtc")]
    public string ReleaseDateUtc { get; set; }

    [SerializedName("durationInSeconds")]
    public string DurationInSeconds { get; set; }

    [SerializedName("isCompatible")]
    public string IsCompatible { get; set; }

    [SerializedName("isPurchaseEnabled")]
    public string IsPurchaseEnabled { get; set; }

    [SerializedName("developerOptOutOfSDCardInstall")]
    public string DeveloperOptOutOfSdCardInstall { get; set; }

    [SerializedName("hasAddOns")]
    public string HasAddOns { get; set; }

    [SerializedName("hasThirdPartyIAPs")]
    public string HasThirdPartyIaps { get; set; }

    [SerializedName("voiceTitle")]
    public string VoiceTitle { get; set; }

    [SerializedName("hideFromCollections")]
    public string HideFromCollections { get; set; }

    [SerializedName("hideFromDownloadsAndUpdates")]
    public string HideFromDownloadsAndUpdates { get; set; }

    [SerializedName("gamingOptionsXboxLive")]
    public bool HasGamingOptionsXboxLive { get; set; }

    [SerializedName("availableDevicesDisplayText")]
    public string AvailableDevicesDisplayText { get; set; }

    [SerializedName("availableDevicesNarratorText")]
    public string AvailableDevicesNarratorText { get; set; }

    [SerializedName("isGamingAppOnly")]
    public bool IsGamingAppOnly { get; set; }

    [SerializedName("isSoftBlocked")]
    public string IsSoftBlocked { get; set; }

    [SerializedName("tileLayout")]
    public string TileLayout { get; set; }

    [SerializedName("typeTag")]
    public string TypeTag { get; set; }

    [SerializedName("longDescription")]
    public string LongDescription { get; set; }

    [SerializedName("schema")]
    public string Schema { get; set; }

    [SerializedName("iconUrl")]
    public string IconUrl { get; set; }
}

/// <summary>
/// Command envelope whose evt value goes through the RpcEventConverter named in TypedArgs. Event is
/// nullable, so an envelope with no event holds null rather than a default value.
/// </summary>
internal sealed class EventTrigger : CommandEnvelope
{
    [SerializedName("evt")]
    [TypedArgs(typeof(RpcEventConverter))]
    public RpcEvent? Event { get; set; }
}

/// <summary>
/// One game row. Icon, GetFull, ToDelete and the status members write through SetProperty, while
/// Name, Description, IsVisible and ProVisibility are get-only. IsVisible is internal, so only this
/// assembly can read it.
/// </summary>
internal sealed class GameItemViewModel : NotifyingModel
{
    private NameFormatter nameFormatter;
    private GameProfile profile;
    private P icon;
    private bool getFull;
    private double progress;
    private bool running;
    private bool toDelete;
    private System.Windows.Media.SolidColorBrush statusForeground;
    private double statusOpacity;
    private string status;
    private System.Threading.CancellationTokenSource statusCancellation;

    public P Icon
    {
        get => icon;
        set => SetProperty(ref icon, value);
    }

    public bool GetFull
    {
        get => getFull;
        set => SetProperty(ref getFull, value);
    }

    public string Name { get; }
    public string Description { get; }
    internal bool IsVisible { get; }

    public bool ToDelete
    {
        get => toDelete;
        set => SetProperty(ref toDelete, value);
    }

    public System.Windows.Visibility ProVisibility { get; }

    public System.Windows.Media.SolidColorBrush StatusForeground
    {
        get => statusForeground;
        set => SetProperty(ref statusForeground, value);
    }

    public double StatusOpacity
    {
        get => statusOpacity;
        set => SetProperty(ref statusOpacity, value);
    }

    public string Status
    {
        get => status;
        set => SetProperty(ref status, value);
    }
}
