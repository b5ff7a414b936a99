using System;

[AttributeUsage(AttributeTargets.All)]
public sealed class ComputedAttribute : Attribute
{
}
