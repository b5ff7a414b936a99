/// <summary>
/// Immutable record of one installed game's catalog ids, display name, install folder and manifest
/// hash. Records compare by value, so two instances are equal when all five properties match.
/// </summary>
internal sealed record InstalledGameInfo
{
    public string CatalogItemId { get; init; }

    public string DisplayName { get; init; }

    public string InstallLocation { get; init; }

    public string ManifestHash { get; init; }

    public string MainGameCatalogItemId { get; init; }
}
