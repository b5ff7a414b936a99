using System;

[AttributeUsage(AttributeTargets.All)]
public sealed class MarkerAttribute : Attribute
{
}
