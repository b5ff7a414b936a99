using System;

[AttributeUsage(AttributeTargets.All)]
public sealed class EventNameAttribute : Attribute
{
    public EventNameAttribute(string value)
    {
        Name = value;
    }

    public string Name { get; }
}
