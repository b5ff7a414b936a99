using System;

[AttributeUsage(AttributeTargets.All)]
public sealed class FlagAttribute : Attribute
{
}
