/// <summary>
/// Wraps a SettingDescriptor and passes its command, default value and cheat, client and server
/// flags through unchanged; the description goes through CommandInfo.InLanguage, and matching hands
/// the query to CommandInfo.Matches with command, default value and description.
/// </summary>
internal sealed class ConsoleVariableInfo {
    private SettingDescriptor descriptor;

    public ConsoleVariableInfo(SettingDescriptor descriptor) {
        this.descriptor = descriptor;
    }

    public string Command => descriptor.Command;

    public string DefaultValue => descriptor.DefaultValue;

    public bool IsCheat => descriptor.IsCheat;

    public bool IsClient => descriptor.IsClient;

    public bool IsServer => descriptor.IsServer;

    public string Description => CommandInfo.InLanguage(descriptor.Description);

    public bool Matches(string query) => CommandInfo.Matches(query, Command, DefaultValue, Description);
}
