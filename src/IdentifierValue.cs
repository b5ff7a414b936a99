/*
 * Pairs an identifier type with its value; each property carries a SerializedName attribute that
 * gives its stored name.
 */
using System.Text.Json.Serialization;

public sealed class IdentifierValue {
    private string idType;
    private string value;
    [SerializedName("IdType")] public string IdType { get; set; }
    [SerializedName("Value")] public string Value { get; set; }
}
