/*
 * Plain data holders for catalog filtering and manifests. CatalogFilterOptions carries category
 * paths and name patterns. CatalogManifest groups version bounds, revisions, and arrays of items,
 * catalogs and localizations. FilterSettings holds four string lists, each tied to a name through
 * SerializedName.
 */
using System.Collections.Generic;

public sealed class CatalogFilterOptions
{
    public List<string> CategoryPaths { get; set; }

    public List<string> NamePatterns { get; set; }
}

internal sealed class CatalogManifest
{
    public string CatalogBaseFingerprint { get; set; }

    public int SchemaVersion { get; set; }

    public long PolicyRevision { get; set; }

    public string MinAppVersion { get; set; }

    public string MaxAppVersion { get; set; }

    public TargetStatusEntry[] Items { get; set; }

    public ContentRevision[] Catalogs { get; set; }

    public string LocalizationLocale { get; set; }

    public CatalogSnapshot[] Localizations { get; set; }
}

public sealed class FilterSettings
{
    /// <summary>
    /// The name given here starts in lowercase and is singular, while the other three attributes
    /// start in uppercase, so it differs from MediaTypes in more than case.
    /// </summary>
    [SerializedName("mediaType")]
    public List<string> MediaTypes { get; set; }

    [SerializedName("Category")]
    public List<string> Categories { get; set; }

    [SerializedName("UserAge")]
    public List<string> UserAges { get; set; }

    [SerializedName("PriceType")]
    public List<string> PriceTypes { get; set; }
}
