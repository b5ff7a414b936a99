/*
 * Attribute that records which kinds of reflective access its target needs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;

/// <summary>
/// It applies to types, members, interfaces, parameters, return values and generic parameters;
/// Inherited = false keeps it off derived classes.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter, Inherited = false)]
internal sealed class ReflectionUsageAttribute : Attribute
{
    private readonly AccessKind accessKind;

    public ReflectionUsageAttribute(AccessKind accessKind)
    {
        this.accessKind = accessKind;
    }
}
