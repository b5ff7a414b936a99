/*
 * Typed converter base: Apply takes a value to output, and Read returns a T, optionally from an
 * existing value.
 */
using System;

internal abstract class ValueConverter<T> : ContractBase
{
    public abstract void Apply(JsonStreamReader writer, T? value, JsonOptionsProvider serializer);

    public abstract T? Read(PathBase reader, Type objectType, T? existingValue, bool hasExistingValue, JsonOptionsProvider serializer);
}
