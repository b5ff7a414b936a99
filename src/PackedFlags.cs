/*
 * Immutable 64-bit flag value compared by raw bits; DefaultValue is default(PackedFlags), whose
 * Value is 0.
 */
using System;

[Flag]
internal readonly struct PackedFlags : IEquatable<PackedFlags>
{
    private readonly ulong value;
    private static readonly PackedFlags defaultValue;

    public ulong Value => value;

    public static PackedFlags DefaultValue => defaultValue;

    public bool Equals(PackedFlags other) => value == other.value;
}
