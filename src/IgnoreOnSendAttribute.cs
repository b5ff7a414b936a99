using System;

[AttributeUsage(AttributeTargets.All)]
public sealed class IgnoreOnSendAttribute : Attribute
{
}
