/*
 * Loads tweak definitions from the embedded tweaks.json resource and from one JSON file per tweak
 * in a folder, and saves a definition back as indented JSON named by its Id.
 * SerializedNameContractResolver.Settings is passed to every load and save, so the SerializedName
 * keys match in both directions. ReadState reads every step of Tweaks and compares it with that
 * step's On or Off data. Apply pushes one of those two states to each step in list order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

/// <summary>
/// One tweak: its texts, what it breaks, the services it controls, its type ("Script" runs once;
/// the others switch on and off) and its steps. The program's tweaks ship with it (Data/tweaks.json);
/// the user's own are kept one file each under %LocalAppData%\Program\custom-tweaks.
/// </summary>
internal sealed class TweakDefinition
{
    /// <summary>
    /// Computed once, when the type is first used. The field is static and not readonly, so other
    /// code can point it somewhere else. It is not created here; Save creates the folder it is
    /// given.
    /// </summary>
    internal static string CustomFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Program", "custom-tweaks");

    private Guid _id;
    private bool _isEditable;
    private bool _isBlocked;
    private string _name;
    private string _description;
    private string _expertDescription;
    private List<string> _willBrake;
    private List<string> _alert;
    private int _level;
    private string _group;
    private string _category;
    private int _powerSchemesForImport;
    private string _iconPath;
    private int _ramInMb;
    private ProcessExclusionList _ramUsageSources;
    private List<string> _controlledServices;
    private List<string> _arguments;
    private List<string> _noSupport;
    private List<string> _offWith;
    private List<string> _onWith;
    private string _type;
    private List<RegistryTweak2> _tweaks;

    /// <summary>
    /// The properties are found in JSON by these attribute strings, not by the property names.
    /// </summary>
    [SerializedName("Id")]
    internal Guid Id { get => _id; set => _id = value; }

    [SerializedName("IsEditable")]
    internal bool IsEditable { get => _isEditable; set => _isEditable = value; }

    [SerializedName("IsBlocked")]
    internal bool IsBlocked { get => _isBlocked; set => _isBlocked = value; }

    [SerializedName("Name")]
    internal string Name { get => _name; set => _name = value; }

    [SerializedName("Description")]
    internal string Description { get => _description; set => _description = value; }

    /// <summary>
    /// ExpertDescription is stored under "ExpDesc" and RamInMb under "RamInMB". Renaming a property
    /// leaves its key unchanged, but editing an attribute string stops it matching the keys in
    /// files already saved.
    /// </summary>
    [SerializedName("ExpDesc")]
    internal string ExpertDescription { get => _expertDescription; set => _expertDescription = value; }

    [SerializedName("WillBrake")]
    internal List<string> WillBrake { get => _willBrake; set => _willBrake = value; }

    [SerializedName("Alert")]
    internal List<string> Alert { get => _alert; set => _alert = value; }

    [SerializedName("Level")]
    internal int Level { get => _level; set => _level = value; }

    [SerializedName("Group")]
    internal string Group { get => _group; set => _group = value; }

    [SerializedName("Category")]
    internal string Category { get => _category; set => _category = value; }

    [SerializedName("PowerSchemesForImport")]
    internal int PowerSchemesForImport { get => _powerSchemesForImport; set => _powerSchemesForImport = value; }

    [SerializedName("IconPath")]
    internal string IconPath { get => _iconPath; set => _iconPath = value; }

    [SerializedName("RamInMB")]
    internal int RamInMb { get => _ramInMb; set => _ramInMb = value; }

    [SerializedName("RamUsageSources")]
    internal ProcessExclusionList RamUsageSources { get => _ramUsageSources; set => _ramUsageSources = value; }

    [SerializedName("ControlledServices")]
    internal List<string> ControlledServices { get => _controlledServices; set => _controlledServices = value; }

    [SerializedName("Arguments")]
    internal List<string> Arguments { get => _arguments; set => _arguments = value; }

    [SerializedName("NoSupport")]
    internal List<string> NoSupport { get => _noSupport; set => _noSupport = value; }

    [SerializedName("OffWith")]
    internal List<string> OffWith { get => _offWith; set => _offWith = value; }

    [SerializedName("OnWith")]
    internal List<string> OnWith { get => _onWith; set => _onWith = value; }

    [SerializedName("Type")]
    internal string Type { get => _type; set => _type = value; }

    [SerializedName("Tweaks")]
    internal List<RegistryTweak2> Tweaks { get => _tweaks; set => _tweaks = value; }

    /// <summary>
    /// The == comparison is ordinal and case-sensitive, so a Type of "script" or null gives false.
    /// </summary>
    internal bool IsScript => Type == "Script";

    /// <summary>
    /// Reads the manifest resource named exactly "tweaks.json", which must hold a JSON array, one
    /// element per tweak. If no resource has that name, GetManifestResourceStream returns null and
    /// the StreamReader constructor throws.
    /// </summary>
    internal static List<TweakDefinition> LoadShipped()
    {
        using StreamReader reader = new StreamReader(typeof(TweakDefinition).Assembly.GetManifestResourceStream("tweaks.json"));
        return JsonConvert.DeserializeObject<List<TweakDefinition>>(reader.ReadToEnd(), SerializedNameContractResolver.Settings);
    }

    /// <summary>
    /// A missing folder gives an empty list. Otherwise every *.json file directly in that folder is
    /// read, without subfolders, in whatever order GetFiles returns, which is not guaranteed to be
    /// sorted. ToList runs the whole query at once, so one file that fails to parse throws out of
    /// the entire call.
    /// </summary>
    internal static List<TweakDefinition> LoadCustom(string folder) => Directory.Exists(folder)
        ? Directory.GetFiles(folder, "*.json").Select(f => JsonConvert.DeserializeObject<TweakDefinition>(File.ReadAllText(f), SerializedNameContractResolver.Settings)).ToList()
        : new List<TweakDefinition>();

    /// <summary>
    /// Creates the folder if needed, which raises no error when it already exists. It then writes
    /// &lt;Id&gt;.json, with the Guid in its hyphenated 36-character form, overwriting any earlier
    /// save with the same Id, so LoadCustom sees one file per tweak.
    /// </summary>
    internal void Save(string folder)
    {
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, Id + ".json"), JsonConvert.SerializeObject(this, Formatting.Indented, SerializedNameContractResolver.Settings));
    }

    /// <summary>
    /// True where every step holds its On value, false where every step holds its Off value, else
    /// null.
    /// </summary>
    internal bool? ReadState()
    {
        // Each step is read exactly once up front, so the On and Off checks compare against the
        // same snapshot. A null Tweaks list counts as no steps.
        List<(RegistryTweak2 Step, string Now)> steps = (Tweaks ?? new List<RegistryTweak2>()).Select(t => (t, t.Read())).ToList();
        // At needs at least one step. Every step must both define data for the given state and
        // currently hold that data, compared case-insensitively. An empty list therefore gives
        // null, never true.
        bool At(string valueType) => steps.Count > 0 && steps.All(s => s.Step.HasValue(valueType) && string.Equals(s.Now, s.Step.DataOf(valueType), StringComparison.OrdinalIgnoreCase));
        // For example, with two steps whose On data is "1" and Off data is "0": current values
        // "1","1" give true, "0","0" give false, and "1","0" give null. On is tested first, so if
        // a step's On and Off data were equal it would report true.
        return At("On") ? true : At("Off") ? false : null;
    }

    /// <summary>
    /// A null Tweaks list does nothing. If a step throws, the loop stops there, and the steps
    /// already written are not undone here.
    /// </summary>
    internal void Apply(bool on)
    {
        foreach (RegistryTweak2 step in Tweaks ?? new List<RegistryTweak2>())
        {
            // Uses the same "On" and "Off" names that ReadState checks, so after Apply(true)
            // ReadState looks for exactly the data written here.
            step.Apply(on ? "On" : "Off");
        }
    }
}
