/*
 * Attribute for classes and interfaces, allowed at most once on each, with one flag.
 */
using System;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false)]
internal sealed class TypeMarkerAttribute : DescriptionAttributeBase
{
    public bool IsRequired2 { get; set; }
}
