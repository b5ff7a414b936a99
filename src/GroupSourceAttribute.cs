using System;

[AttributeUsage(AttributeTargets.All)]
public sealed class GroupSourceAttribute : Attribute
{
}
