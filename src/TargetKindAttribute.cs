using System;

[AttributeUsage(AttributeTargets.All)]
public sealed class TargetKindAttribute : Attribute
{
    public TargetKindAttribute(int value)
    {
        Value = value;
    }

    public int Value { get; }
}
