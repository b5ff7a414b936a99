/*
 * Attribute for parameters, properties and fields, not inherited, built from either a bool or a
 * ParameterKind.
 */
using System;

#nullable disable
[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field, Inherited = false)]
internal sealed class ParameterFlagAttribute : Attribute
{
  private readonly bool value;

  /// <summary>
  /// This overload leaves Kind at its default; only the ParameterKind overload sets it.
  /// </summary>
  public ParameterFlagAttribute(bool value) => this.value = value;

  public ParameterFlagAttribute(ParameterKind kind) => Kind = kind;

  public ParameterKind Kind { get; }
}
