/*
 * Marks a property or field, at most once each, with two independent flags that read false unless
 * set.
 */
using System;

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
internal sealed class OptionalFieldAttribute : Attribute
{
    private bool flagA;
    private bool flagB;

    public bool FlagA
    {
        get => flagA;
        set => flagA = value;
    }

    public bool FlagB
    {
        get => flagB;
        set => flagB = value;
    }
}
