/*
 * Models a game launch profile for binding: name, ID, an autoexec file document and grouped
 * console-variable toggles. Launch options are kept both as one string and as checkable option
 * view models, alongside a VDF property reader.
 */
using System.Collections.Generic;
public sealed class GameLaunchProfile : ObservableModel
{
private string name;
private string profileId;
private FileDocument autoexec;
private List<CVarToggleItem> groupCommands;
private List<string> launchOptions;
private VdfPropertyReader vdfReader;
private List<CheckableOption> launchOptionViewModels;
public string FullName { get; }
public string Name { get; set; }
public string ProfileId { get; set; }
public FileDocument Autoexec { get; }
public List<CVarToggleItem> GroupCommands { get; }
public string CSGOLaunchOptions { get; set; }
public List<CheckableOption> CSGOLaunchOptionsVMs { get; }
}
