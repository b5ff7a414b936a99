/*
 * Holds key expiry as a TimeSpan, an availability flag and NextUnhwidDaysCount.
 */
using System;

internal sealed class LicenseKeyState
{
    public TimeSpan KeyExpiry { get; set; }
    public int NextUnhwidDaysCount { get; set; }
    public bool IsAvailable { get; set; }
}
