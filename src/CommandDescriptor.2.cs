/*
 * Pairs a command string with a string-keyed dictionary of descriptions, both bound to same-named
 * serialized keys.
 */
using System.Collections.Generic;

internal sealed class CommandDescriptor
{
    private string command;
    private Dictionary<string, string> description;

    [SerializedName("Command")]
    public string Command
    {
        get => command;
        set => command = value;
    }

    [SerializedName("Description")]
    public Dictionary<string, string> Description
    {
        get => description;
        set => description = value;
    }
}
