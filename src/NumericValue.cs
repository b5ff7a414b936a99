/*
 * Immutable wrapper around a 64-bit integer. Its Equals compares only the wrapped numbers.
 */
using System;

internal readonly struct NumericValue : IEquatable<NumericValue> {
    public NumericValue(long value) {
        Value = value;
    }

    public long Value { get; }

    public bool Equals(NumericValue other) {
        return Value == other.Value;
    }
}
