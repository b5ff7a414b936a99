/*
 * Pairs an exception with a keyed data dictionary and exposes a read-only message.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;

internal class ErrorInfo3
{
	private readonly Exception exception;

	private readonly Dictionary<string, object> data;

	public string Message { get; }
}
