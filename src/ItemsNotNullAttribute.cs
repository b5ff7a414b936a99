using System;

[AttributeUsage(AttributeTargets.All)]
public sealed class ItemsNotNullAttribute : Attribute
{
}
