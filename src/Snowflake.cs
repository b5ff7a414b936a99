/*
 * Immutable value type wrapping a single unsigned 64-bit identifier, comparable by value.
 */
using System;

internal readonly partial struct Snowflake : IEquatable<Snowflake>
{
    public ulong Value { get; }

    public static Snowflake DefaultValue { get; }

    public bool Equals(Snowflake other) => this.Value == other.Value;
}
