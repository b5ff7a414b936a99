/*
 * Observable model exposing a replaceable collection of CommandItem entries.
 */
using System.Collections.ObjectModel;

internal sealed class CommandMenuModel : ObservableModel
{
	public ObservableCollection<CommandItem> Cmds { get; set; }
}
