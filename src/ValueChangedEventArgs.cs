/*
 * Event data with an untyped payload, returned exactly as stored, beside a private result context.
 */
using System;
using System.Runtime.CompilerServices;

public sealed class ValueChangedEventArgs : EventArgs
{
	private readonly object payload;

	private readonly ResultContext context;

	public object Payload
	{
		get
		{
			return payload;
		}
	}
}
