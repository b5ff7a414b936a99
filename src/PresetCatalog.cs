/*
 * Static catalog that keeps two read-only lists of preset entries, one standard and one
 * exhaustive.
 */
using System.Collections.Generic;

internal static class PresetCatalog
{
    private static readonly IReadOnlyList<PresetEntry> standard_stages;
    private static readonly IReadOnlyList<PresetEntry> exhaustive_stages;

    private sealed class PresetEntry
    {
        /// <summary>
        /// Each entry pairs a title and a note with an unsigned value.
        /// </summary>
        private readonly string m_title;
        private readonly uint m_value;
        private readonly string m_note;

        internal string Name { get; }
    }

    private sealed class PresetGroup
    {
        private readonly string m_name;
        private readonly string m_title;
        private readonly string m_description;
        /// <summary>
        /// A group exposes its entries only as a read-only list, so they cannot be changed through
        /// it.
        /// </summary>
        private readonly IReadOnlyList<PresetEntry> m_entries;
    }
}
