/*
 * Pairs a runtime Type with a Provider but exposes only the Type.
 */
using System;

internal sealed class TypeReference
{
    private readonly Type type;
    private readonly Provider provider;

    public Type Type => type;
}
