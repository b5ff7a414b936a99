using System.Collections.ObjectModel;

internal sealed class CommandListViewModel : NotifyingModel
{
    private ObservableCollection<CommandItem> _cmds;
    public ObservableCollection<CommandItem> Commands { get => _cmds; set => Set(ref _cmds, value); }
}
