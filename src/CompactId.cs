/*
 * Read-only value around an unsigned integer; Equals compares only the private value field.
 */
using System;

[Flag]
internal readonly partial struct CompactId : IEquatable<CompactId>
{
  private readonly uint value;
  private static readonly CompactId defaultValue;

  public uint Value { get; }

  public static CompactId DefaultValue { get; }

    public bool Equals(CompactId other) => object.Equals(this.value, other.value);
}
