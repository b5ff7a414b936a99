using System;

[AttributeUsage(AttributeTargets.All)]
public sealed class PlatformAttribute : Attribute
{
    public PlatformAttribute(string value)
    {
        PlatformName = value;
    }

    public string PlatformName { get; }
}
