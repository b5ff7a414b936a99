/*
 * Marks classes, constructors or methods without passing to subclasses, and carries a fixed
 * message and an optional, settable detail.
 */
#nullable enable
using System;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Method, Inherited = false)]
internal sealed class TrimmingAttribute : Attribute
{
    private readonly string message;
    private string? detail;

    public TrimmingAttribute(string message)
    {
        this.message = message;
    }

    public string Message => message;

    public string? Detail
    {
        get => detail;
        set => detail = value;
    }
}
