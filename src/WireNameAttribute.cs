using System;

[AttributeUsage(AttributeTargets.All)]
public sealed class WireNameAttribute : Attribute
{
    public WireNameAttribute(string value)
    {
        Name = value;
    }

    public string Name { get; }
}
