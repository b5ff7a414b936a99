/*
 * Wraps a 64-bit mask value in an immutable, equatable struct.
 */
using System;
[Frozen]
internal readonly partial struct CoreMask : IEquatable<CoreMask>
{
private readonly ulong value;
public ulong Value { get; }
private static readonly CoreMask defaultValue;
public static CoreMask DefaultValue { get; }

    public bool Equals(CoreMask other) => object.Equals(this.value, other.value);
}
