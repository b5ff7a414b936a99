/*
 * Marks a class, constructor or method with a warning message and optional details; derived types
 * and overriding members do not inherit it.
 */
using System;



[AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Method, Inherited = false)]
internal sealed class AotWarningAttribute : Attribute
{
    private readonly string message;

    private string? details;

    public AotWarningAttribute(string message)
    {
        this.message = message;
    }

    public string Message
    {
        get
        {
            return message;
        }
    }

    public string? Details
    {
        get
        {
            return details;
        }

        set
        {
            details = value;
        }
    }
}
