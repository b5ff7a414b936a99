using System;

[AttributeUsage(AttributeTargets.All)]
public sealed class LevelAttribute : Attribute
{
    public LevelAttribute(byte value)
    {
        Flags = new[] { value };
    }

    public LevelAttribute(byte[] flags)
    {
        Flags = flags;
    }

    public byte[] Flags { get; }
}
