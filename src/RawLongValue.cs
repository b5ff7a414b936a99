/*
 * Wraps a single long in an immutable value type whose Equals, hash and ==/!= all defer to the
 * wrapped number. Two wrappers of the same long are therefore interchangeable, for example as
 * dictionary keys.
 */
using System;

internal readonly struct RawLongValue : IEquatable<RawLongValue>
{
    public RawLongValue(long value)
    {
        Value = value;
    }

    public long Value { get; }

    public bool Equals(RawLongValue other)
    {
        return Value == other.Value;
    }

    public override bool Equals(object obj)
    {
        // A boxed value of any other type, a plain long included, compares unequal.
        return obj is RawLongValue other && Equals(other);
    }

    public override int GetHashCode()
    {
        return Value.GetHashCode();
    }

    public static bool operator ==(RawLongValue left, RawLongValue right)
    {
        return left.Equals(right);
    }

    public static bool operator !=(RawLongValue left, RawLongValue right)
    {
        return !left.Equals(right);
    }
}
