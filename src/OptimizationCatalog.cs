/*
 * Declares the catalogue's shared lookup state and the nested record shapes that hold settings,
 * categories, string lists and scan results. Static members (reserved names, alias maps, two
 * regexes and known keys) are shared by every instance, while each instance keeps its own
 * ConfigRoot and ConfigDocument. The nested types carry only fields and a few collection
 * properties, so all filling and reading of them happens outside these declarations.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

public sealed class OptimizationCatalog
{
    /// <summary>
    /// These static readonly fields are assigned once for the type and then shared by all catalogue
    /// instances; the alias maps are exposed only through read-only dictionary interfaces.
    /// </summary>
    private static readonly string[] reservedNames;
    private static readonly IReadOnlyDictionary<string, string> labelAliases;
    private static readonly IReadOnlyDictionary<string, string> unitAliases;
    private static readonly Regex namePattern;
    private static readonly Regex valuePattern;
    private static readonly HashSet<string> knownKeys;
    private readonly ConfigRoot configRoot;
    private readonly ConfigDocument document;

    /// <summary>
    /// One catalogue setting; its Settings list holds the BiosSetting2 values grouped under it.
    /// </summary>
    private sealed class SettingEntry
    {
        private string name;
        private string label;
        private string unit;
        private int order;
        private string key;
        private MatchStageKind stageKind;
        private string description;
        private double weight;

        public List<BiosSetting2> Settings { get; }
    }

    /// <summary>
    /// Tree node whose Children list holds nested nodes, while parentId and depth record its
    /// position a second time, separately from that list.
    /// </summary>
    private sealed class CategoryNode
    {
        private string description;
        private string parentId;
        private int depth;
        private int order;
        private bool enabled;
        private CategoryStatus status;

        public string Id { get; set; }

        public string Title { get; set; }

        public List<CategoryNode> Children { get; }
    }

    /// <summary>
    /// Pairs an ordered list with a set, so insertion order and fast membership checks are held
    /// side by side.
    /// </summary>
    private sealed class StringCollections
    {
        private List<string> items;
        private HashSet<string> seen;
    }

    /// <summary>
    /// Three maps from a string to a set of strings, one for each lookup dimension.
    /// </summary>
    private sealed class LookupTables
    {
        private readonly Dictionary<string, HashSet<string>> byName;
        private readonly Dictionary<string, HashSet<string>> byKey;
        private readonly Dictionary<string, HashSet<string>> byTag;
    }

    private sealed class StringLists
    {
        private string name;
        private int depth;
        private List<string> names;
        private List<string> labels;
        private List<string> keys;
        private List<string> values;
        private List<string> tags;
    }

    private sealed class ScanState
    {
        private string name;
        private List<string> entries;
        private HashSet<string> seen;
        private int depth;
    }

    /// <summary>
    /// A struct, so every copy is independent and changing one never affects another.
    /// </summary>
    private struct ResultEntry
    {
        private string name;
        private string label;
        private MatchStageKind stageKind;
        private double weight;
    }
}
