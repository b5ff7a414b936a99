using System;

[AttributeUsage(AttributeTargets.All)]
public sealed class ReasonLabelAttribute : Attribute
{
    public ReasonLabelAttribute(Type value)
    {
        SourceType = value;
    }

    public Type SourceType { get; }
}
