/*
 * Record wrapping a read-only list of installed entries, serialized under the JSON key installed.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

[method: JsonConstructor]
internal sealed record InstalledState(IReadOnlyList<bit> Installed) : IEquatable<InstalledState>
{
    [JsonPropertyName("installed")]
    public IReadOnlyList<bit> Installed { get; init; } = Installed;
}
