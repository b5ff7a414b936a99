/*
 * Models a game launch profile for binding: name, ID, an autoexec file document and grouped
 * console-variable toggles. Launch options are kept both as one string and as checkable option
 * view models, alongside a VDF property reader.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
public sealed class GameLaunchProfile : ObservableModel
{
private string name;
private string profileId;
private FileDocument autoexec;
private List<CVarToggleItem> groupCommands;
private List<string> launchOptions;
private VdfPropertyReader vdfReader;
private List<CheckableOption> launchOptionViewModels;

/// <summary>
/// The profile of a Steam account, from its folder under Steam's userdata (named by the account
/// id): its name and the game's launch options from config\localconfig.vdf, and the game's
/// autoexec.cfg of the account's 730\local\cfg folder.
/// </summary>
public GameLaunchProfile(string userFolder)
{
    profileId = Path.GetFileName(userFolder);
    string configFile = Path.Combine(userFolder, "config", "localconfig.vdf");
    string config = File.Exists(configFile) ? File.ReadAllText(configFile) : "";
    name = new VdfPropertyReader("UserLocalConfigStore/friends/PersonaName").Read(config)?.Value as string ?? profileId;
    vdfReader = new VdfPropertyReader("UserLocalConfigStore/Software/Valve/Steam/apps/730/LaunchOptions");
    autoexec = new FileDocument(Path.Combine(userFolder, "730", "local", "cfg", "autoexec.cfg"));
    groupCommands = new List<CVarToggleItem>();
    CSGOLaunchOptions = vdfReader.Read(config)?.Value as string ?? "";
}

public string FullName => $"{Name} ({ProfileId})";
public string Name { get => name; set => SetProperty(ref name, value); }
public string ProfileId { get => profileId; set => SetProperty(ref profileId, value); }
public FileDocument Autoexec => autoexec;
public List<CVarToggleItem> GroupCommands => groupCommands;

/// <summary>
/// The launch options as one line; each option (a -switch or a +command) with the words after it.
/// </summary>
public string CSGOLaunchOptions
{
    get => string.Join(" ", launchOptions);
    set
    {
        launchOptions = new List<string>();
        foreach (string word in (value ?? "").Split(' ', System.StringSplitOptions.RemoveEmptyEntries))
        {
            if (launchOptions.Count == 0 || word.Length > 1 && (word[0] == '-' || word[0] == '+') && !char.IsDigit(word[1]))
                launchOptions.Add(word);
            else
                launchOptions[^1] += " " + word;
        }
        launchOptionViewModels = launchOptions.Select(option => new CheckableOption(this, option.Split(' ', 2)[0], option.Split(' ', 2).ElementAtOrDefault(1) ?? "")).ToList();
        OnPropertyChanged();
        OnPropertyChanged(nameof(CSGOLaunchOptionsVMs));
    }
}
public List<CheckableOption> CSGOLaunchOptionsVMs => launchOptionViewModels;

/// <summary>
/// The checked launch options, as the game is started with them.
/// </summary>
public string CheckedLaunchOptions => string.Join(" ", launchOptionViewModels.Where(option => option._IsChecked).Select(option => $"{option._Name} {option._Param}".Trim()));

/// <summary>
/// The launch options as the commands that the console search lists.
/// </summary>
internal List<CommandDescriptor> CommandDescriptors =>
    launchOptions.Select(option => new CommandDescriptor { Command = option, Description = new Dictionary<string, string> { ["en"] = "Launch option" } }).ToList();

/// <summary>
/// The console variables that autoexec.cfg sets, with the value it gives each.
/// </summary>
internal List<SettingDescriptor> SettingDescriptors =>
    autoexec.entries.Select(entry => new SettingDescriptor { Command = entry.Name, DefaultValue = entry.Value, Description = new Dictionary<string, string> { ["en"] = "Set in autoexec.cfg" } }).ToList();
}
