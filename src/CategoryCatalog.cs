/*
 * Nests three catalog types: an index holding read-only categories, each category with a key, icon
 * and display name, and entries that carry a name, icon, color and the name, key and object of
 * their category.
 */
using System.Collections.Generic;
using System.Windows.Media;
using Material.Icons;

public sealed class CategoryCatalog
{
    /// <summary>
    /// Static and mutable, so every caller shares the single index stored here, and any code can
    /// replace it.
    /// </summary>
    public static CatalogIndex Current;

    public sealed class CatalogEntry : ObservableModel
    {
        public string Name { get; }

        public MaterialIconKind Icon { get; }

        public SolidColorBrush Color { get; }

        public string CategoryName { get; }

        /// <summary>
        /// Unlike the other get-only members, this can be reassigned from inside CatalogEntry.
        /// </summary>
        public ProgressReporter Category { get; private set; }

        public string CategoryKey { get; }
    }

    public sealed class CatalogIndex
    {
        public IReadOnlyCollection<ProgressReporter> Categories { get; }
    }

    public sealed class ProgressReporter : ObservableModel
    {
        public string Key { get; }

        public MaterialIconKind Icon { get; }

        public string DisplayName { get; }
    }
}
