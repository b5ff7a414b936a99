using System;

[AttributeUsage(AttributeTargets.All)]
public sealed class NullableFlagsAttribute : Attribute
{
    public NullableFlagsAttribute(byte value)
    {
        Flags = new[] { value };
    }

    public NullableFlagsAttribute(byte[] flags)
    {
        Flags = flags;
    }

    public byte[] Flags { get; }
}
