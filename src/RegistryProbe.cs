/*
 * A ProbeBase that keeps a registry accessor and a callback that reports availability.
 */
using System;

public sealed class RegistryProbe : ProbeBase
{
	private readonly IRegistryAccessor _registry;

	private readonly Func<bool> _isAvailable;
}
