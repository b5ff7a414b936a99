using System;

#nullable disable
[AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
internal sealed class ParameterFlagAttribute : Attribute
{
  private readonly bool value;

  public ParameterFlagAttribute(bool value) => this.value = value;
}
