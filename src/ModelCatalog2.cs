/// <summary>
/// Holds a catalog of ModelInfo2 entries with a version number and a revision counter.
/// </summary>
internal sealed class ModelCatalog2
{
    public int CatalogVersion { get; set; }

    public long Revision { get; set; }

    public ModelInfo2[] Models { get; set; }
}
