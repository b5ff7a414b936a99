/*
 * Property attribute, repeatable but not inherited, that carries one Type.
 */
using System;

[AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
internal sealed class TypeBindingAttribute : Attribute
{
    private readonly Type type;
}
