/*
 * Describes one cleanup rule read from serialized data. It records what the rule is called and
 * shows, which paths and search pattern it covers, and which operation it applies. It also records
 * the conditions around it: minimum age in days, excluded patterns, processes that must be closed,
 * required services and their mode, a risk level, and a Windows build range. Every member is
 * internal, so only code in this assembly can read or set it.
 */
using System.Collections.Generic;

internal sealed class CleanupRuleDefinition
{
    /// <summary>
    /// The clean-up rules that ship with the program (CleanupRules.json).
    /// </summary>
    internal static List<CleanupRuleDefinition> LoadShipped()
    {
        using System.IO.Stream stream = typeof(CleanupRuleDefinition).Assembly.GetManifestResourceStream("CleanupRules.json");
        using System.IO.StreamReader reader = new System.IO.StreamReader(stream);
        return Newtonsoft.Json.JsonConvert.DeserializeObject<List<CleanupRuleDefinition>>(reader.ReadToEnd(), SerializedNameContractResolver.Settings);
    }

    [SerializedName("name")]
    internal string Name
    {
        get;
        set;
    }
    [SerializedName("description")]
    internal string Description
    {
        get;
        set;
    }
    [SerializedName("warning")]
    internal string Warning
    {
        get;
        set;
    }
    [SerializedName("type")]
    internal string RuleType
    {
        get;
        set;
    }
    [SerializedName("header")]
    internal string Header
    {
        get;
        set;
    }
    [SerializedName("iconPath")]
    internal string IconPath
    {
        get;
        set;
    }
    [SerializedName("isPRO")]
    internal bool IsPro
    {
        get;
        set;
    }
    /// <summary>
    /// No list here has an initializer, so an unset list is null, and readers must handle both null
    /// and empty.
    /// </summary>
    [SerializedName("paths")]
    internal List<string> Paths
    {
        get;
        set;
    }
    [SerializedName("includeInsideFolders")]
    internal bool IncludeInsideFolders
    {
        get;
        set;
    }
    [SerializedName("searchPattern")]
    internal string SearchPattern
    {
        get;
        set;
    }
    [SerializedName("operation")]
    internal string Operation
    {
        get;
        set;
    }
    /// <summary>
    /// An unset age reads as zero, the same as an explicit zero.
    /// </summary>
    [SerializedName("minAgeDays")]
    internal int MinAgeDays
    {
        get;
        set;
    }
    [SerializedName("excludePatterns")]
    internal List<string> ExcludePatterns
    {
        get;
        set;
    }
    [SerializedName("deleteEmptyDirectories")]
    internal bool DeleteEmptyDirectories
    {
        get;
        set;
    }
    [SerializedName("requiredProcessesClosed")]
    internal List<string> RequiredProcessesClosed
    {
        get;
        set;
    }
    [SerializedName("requiredServices")]
    internal List<string> RequiredServices
    {
        get;
        set;
    }
    [SerializedName("serviceMode")]
    internal string ServiceMode
    {
        get;
        set;
    }
    [SerializedName("riskLevel")]
    internal string RiskLevel
    {
        get;
        set;
    }
    /// <summary>
    /// Both build bounds are plain ints, so an unset maximum reads as zero and can't be told apart
    /// from an explicit zero.
    /// </summary>
    [SerializedName("minimumWindowsBuild")]
    internal int MinimumWindowsBuild
    {
        get;
        set;
    }
    [SerializedName("maximumWindowsBuild")]
    internal int MaximumWindowsBuild
    {
        get;
        set;
    }
}
