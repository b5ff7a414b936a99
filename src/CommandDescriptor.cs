/*
 * Command text plus a string-keyed dictionary of descriptions.
 */
using System.Collections.Generic;

internal sealed class CommandDescriptor
{
    [SerializedName("Command")]
    public string Command { get; set; }

    [SerializedName("Description")]
    public Dictionary<string, string> Description { get; set; }
}
