/*
 * Links BIOS settings to package metadata, form jump rules, tweak rules and questions, mostly
 * keyed by name, with a static regex for names and a set recording names already processed. Nested
 * types hold a per-setting status and score, a build number that may be absent, lookup tables
 * grouping settings by name and by category alongside forms and packages by id, and the
 * descriptive fields of one package.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

public sealed class PackageGraph
{
    private static readonly Regex _namePattern;
    private FormSchema _schema;
    private readonly Dictionary<string, BiosSetting2> _settingsByName;
    /// <summary>
    /// Keyed by BiosSetting2 instances, so lookups rely on that type's equality rather than on the
    /// setting name.
    /// </summary>
    private readonly Dictionary<BiosSetting2, PackageMetadata> _metadataBySetting;
    private readonly HashSet<string> _processedNames;
    private readonly Dictionary<string, FormJumpRule> _jumpRules;
    private Dictionary<string, TweakRule> _tweakRules;
    private Dictionary<string, FormQuestion> _questions;

    public bool IsActive { get; }

    private sealed class NodeStatus
    {
        private BiosSetting2 _setting;
        private double _score;

        public string Status { get; set; }
    }

    private readonly struct BuildNumber
    {
        private readonly bool _isValid;
        private readonly string _text;

        /// <summary>
        /// Nullable, so a build without a number stays null rather than zero.
        /// </summary>
        public ulong? Number { get; }
    }

    private sealed class LookupTables
    {
        private readonly Dictionary<string, List<BiosSetting2>> _settingsByName;
        private readonly Dictionary<string, List<BiosSetting2>> _settingsByCategory;
        private readonly Dictionary<string, FormDescriptor> _formsById;
        private readonly Dictionary<string, PackageEntry2> _packagesById;
    }

    private sealed class PackageMetadata
    {
        private readonly string _id;
        private readonly string _name;
        private readonly string _version;
        private readonly string _vendor;
        private readonly string _description;
        private readonly string _category;
        private readonly string _path;
        private readonly string _hash;
        private readonly int _priority;
        private readonly string _source;
        private readonly List<string> _tags;
        private readonly Dictionary<string, string> _properties;
        private readonly Dictionary<string, string> _attributes;
    }
}
