/*
 * Attribute for classes, constructors and methods, carrying a fixed message and a settable detail;
 * derived classes do not inherit it.
 */
using System;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Method, Inherited = false)]
internal sealed class AotAttribute : Attribute
{
    private readonly string message;
    private string detail;

    public AotAttribute(string message)
    {
        this.message = message;
    }

    public string Message => message;

    public string Detail { get => detail; set => detail = value; }
}
