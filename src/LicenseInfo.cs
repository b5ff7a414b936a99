/*
 * Licence state: key expiry as a duration, a day count and availability.
 */
using System;
using System.Diagnostics.CodeAnalysis;

internal sealed class LicenseInfo
{
	public TimeSpan KeyExpiry { get; set; }

	public int NextUnhwidDaysCount { get; set; }

	public bool IsAvailable { get; set; }
}
