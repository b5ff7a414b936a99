internal sealed class CommandInfo : ObservableModel
{
    private CommandDescriptor _descriptor;

    public string Command { get; }

    public string Description { get; }
}
