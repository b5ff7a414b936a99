using System;

[AttributeUsage(AttributeTargets.All)]
public sealed class ScopeAttribute : Attribute
{
    public ScopeAttribute(int value)
    {
        Value = value;
    }

    public int Value { get; }
}
