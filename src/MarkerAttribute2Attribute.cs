using System;

[AttributeUsage(AttributeTargets.All)]
public sealed class MarkerAttribute2Attribute : Attribute
{
}
