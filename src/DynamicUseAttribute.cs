using System;

[AttributeUsage(AttributeTargets.All)]
public sealed class DynamicUseAttribute : Attribute
{
}
