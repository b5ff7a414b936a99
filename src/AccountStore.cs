/*
 * Stores a schema number plus ProviderInfo entries nested under two string keys.
 */
using System.Collections.Generic;

internal sealed class AccountStore
{
    public int SchemaVersion { get; set; }

    public Dictionary<string, Dictionary<string, ProviderInfo>> Accounts { get; set; }
}
