using System;

#nullable disable
[AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false)]
internal sealed class MaskedAttribute : Attribute
{
  private readonly bool _value;
}
