/*
 * Attribute that records a type and an argument array for the element it decorates.
 */
using System;

/// <summary>
/// AllowMultiple is false, so each target can carry at most one of these attributes.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Parameter, AllowMultiple = false)]
internal sealed class TypedArgsAttribute : Attribute
{
    private readonly Type type;
    /// <summary>
    /// The getter returns this same array, not a copy, so callers can change its elements.
    /// </summary>
    private readonly object[] arguments;

    public TypedArgsAttribute(Type type)
    {
        this.type = type;
    }

    public object[] Arguments
    {
        get => arguments;
    }
}
