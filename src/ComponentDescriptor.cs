/*
 * Immutable record that System.Text.Json maps to the keys bin, name and type.
 */
using System.Text.Json.Serialization;

internal sealed record ComponentDescriptor
{
    [JsonPropertyName("bin")]
    public string BinaryPath { get; init; }

    [JsonPropertyName("name")]
    public string Name { get; init; }

    [JsonPropertyName("type")]
    public string Type { get; init; }
}
