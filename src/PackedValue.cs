/*
 * An immutable, equatable wrapper around a 64-bit unsigned value. Its constructor is private, so
 * new instances come from inside the type.
 */
using System;

[Frozen]
internal readonly partial struct PackedValue : IEquatable<PackedValue>
{
    private readonly ulong value;

    private static readonly PackedValue zero;

    private PackedValue(ulong value)
    {
        this.value = value;
    }

    public ulong Value => value;

    public static PackedValue DefaultValue { get; }

    public bool Equals(PackedValue other) => object.Equals(this.value, other.value);
}
