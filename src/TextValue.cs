/*
 * Immutable string wrapper. Its Equals uses string.Equals, which compares ordinally and treats two
 * null values as equal.
 */
using System;

internal readonly struct TextValue : IEquatable<TextValue> {
    public TextValue(string value) {
        Value = value;
    }

    public string Value { get; }

    public bool Equals(TextValue other) {
        return string.Equals(Value, other.Value);
    }
}
