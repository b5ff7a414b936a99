/*
 * Sealed exception type that stores a detail string and a cause.
 */
using System;

[Frozen]
internal sealed class ConfigurationException : Exception
{
    private readonly string detail;

    private readonly Exception cause;
}
