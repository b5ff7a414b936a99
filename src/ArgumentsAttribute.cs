/*
 * An attribute that carries a type and an argument array. It can be applied once to a class,
 * struct, enum, property, field, interface or parameter.
 */
using System;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Parameter, AllowMultiple = false)]
internal sealed class ArgumentsAttribute : Attribute
{
    private readonly Type type;
    
    private readonly object[] arguments;

    public ArgumentsAttribute(Type type)
    {
        this.type = type;
    }

    public object[] Arguments
    {
        get;
    }
}
