/*
 * Catalog entry with a title and a static list of store entries shared by every instance.
 */
using System.Collections.Generic;

internal sealed class ArtifactCatalog : ContractBase
{
    /// <summary>
    /// Static and readonly, so all instances share this one list; readonly fixes the reference, not
    /// its contents.
    /// </summary>
    internal static readonly List<IStoreBase> KnownEntries = new List<IStoreBase>();

    public string Title { get; set; }
}
