/*
 * Wraps one unsigned 64-bit value; equality compares only that value.
 */
using System;

[Frozen]
internal readonly struct SelectedItem : IEquatable<SelectedItem>
{
    public ulong Value { get; }

    public static SelectedItem DefaultValue { get; }

    public bool Equals(SelectedItem other) => Value == other.Value;
}
