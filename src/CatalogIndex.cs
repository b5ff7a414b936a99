/// <summary>
/// Top-level index holding a schema version and an array of catalog entries, stored as given even
/// when null.
/// </summary>
internal sealed class CatalogIndex
{
    public int SchemaVersion
    {
        get => this.schemaVersion;
        set => this.schemaVersion = value;
    }

    public SettingEntry[] Catalogs
    {
        get => this.catalogs;
        set => this.catalogs = value;
    }

    private int schemaVersion;
    private SettingEntry[] catalogs;
}
