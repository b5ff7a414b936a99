/*
 * Attribute carrying one settable string value.
 */
using System;
using System.Runtime.CompilerServices;

internal sealed class StringValueAttribute : Attribute
{
    private string value;

    public string Value { get; set; }
}
