using System;

[AttributeUsage(AttributeTargets.All)]
public sealed class FrozenAttribute : Attribute
{
}
