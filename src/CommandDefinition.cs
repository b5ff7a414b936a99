/*
 * Serializable definition of a game console command, with its default value, cheat, client and
 * server flags, and descriptions.
 */
using System.Collections.Generic;

internal sealed class CommandDefinition
{
    private string command;
    private string defaultValue;
    private bool isCheat;
    private bool isClient;
    private bool isServer;
    /// <summary>
    /// Keyed text map; its key meaning is not fixed by this class.
    /// </summary>
    private Dictionary<string, string> description;

    /// <summary>
    /// Each attribute names the JSON key that maps to the property, so renaming a property does not
    /// change the data format.
    /// </summary>
    [SerializedName("Command")]
    public string Command
    {
        get => command;
        set => command = value;
    }

    [SerializedName("DefaultValue")]
    public string DefaultValue
    {
        get => defaultValue;
        set => defaultValue = value;
    }

    /// <summary>
    /// A command can be marked for client, server or both, since the two flags are separate.
    /// </summary>
    [SerializedName("IsCheat")]
    public bool IsCheat
    {
        get => isCheat;
        set => isCheat = value;
    }

    [SerializedName("IsClient")]
    public bool IsClient
    {
        get => isClient;
        set => isClient = value;
    }

    [SerializedName("IsServer")]
    public bool IsServer
    {
        get => isServer;
        set => isServer = value;
    }

    [SerializedName("Description")]
    public Dictionary<string, string> Description
    {
        get => description;
        set => description = value;
    }
}
