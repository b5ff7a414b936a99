/// <summary>
/// Immutable key/value record whose properties serialize with System.Text.Json as "key" and
/// "value"; equality compares both strings.
/// </summary>
internal sealed record class KeyValueEntry(
    [property: System.Text.Json.Serialization.JsonPropertyNameAttribute("key")]
    string Key,
    [property: System.Text.Json.Serialization.JsonPropertyNameAttribute("value")]
    string Value);
