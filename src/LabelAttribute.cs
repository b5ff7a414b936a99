/*
 * Attribute carrying a single settable string Value.
 */
using System;

internal sealed class LabelAttribute : Attribute
{
	public string Value { get; set; }
}
