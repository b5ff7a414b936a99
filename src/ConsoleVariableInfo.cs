internal sealed class ConsoleVariableInfo {
    private SettingDescriptor descriptor;

    public string Command { get; }

    public string DefaultValue { get; }

    public bool IsCheat { get; }

    public bool IsClient { get; }

    public bool IsServer { get; }

    public string Description { get; }
}
