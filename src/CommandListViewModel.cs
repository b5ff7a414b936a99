/*
 * Keeps a list of commands in step with a JSON file. The constructor loads the file, and after
 * that every collection change and every property change of a subscribed item rewrites the whole
 * file.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Newtonsoft.Json;

internal sealed class CommandListViewModel : NotifyingModel
{
    private ObservableCollection<CommandItem> _cmds;
    public ObservableCollection<CommandItem> Commands { get => _cmds; set => Set(ref _cmds, value); }

    /// <summary>
    /// The saved commands, kept in the program's data folder.
    /// </summary>
    internal static string CommandsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Program", "commands.json");

    /// <summary>
    /// Reads the saved commands; each added, removed or edited command is saved again.
    /// </summary>
    public CommandListViewModel()
    {
        // A missing file, or one whose JSON is the literal null, starts the list empty; malformed
        // JSON throws from here.
        Commands = new ObservableCollection<CommandItem>(File.Exists(CommandsFile) ? JsonConvert.DeserializeObject<List<CommandItem>>(File.ReadAllText(CommandsFile)) ?? new List<CommandItem>() : new List<CommandItem>());
        foreach (CommandItem item in Commands)
        {
            item.PropertyChanged += OnCommandChanged;
        }
        // Only arriving items get a handler, but removals and resets still save the remaining
        // list.
        Commands.CollectionChanged += (_, e) =>
        {
            foreach (CommandItem item in e.NewItems ?? Array.Empty<CommandItem>())
            {
                item.PropertyChanged += OnCommandChanged;
            }
            Save();
        };
    }

    private void OnCommandChanged(object sender, PropertyChangedEventArgs e) => Save();

    private void Save()
    {
        // The folder is created first so that the first save works where the folder is absent; the
        // call does nothing when the folder exists.
        Directory.CreateDirectory(Path.GetDirectoryName(CommandsFile));
        File.WriteAllText(CommandsFile, JsonConvert.SerializeObject(Commands, Formatting.Indented));
    }
}
