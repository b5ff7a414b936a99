/*
 * Holds a profile Guid, optional fallback and previous Guids, a PowerMode and an active flag.
 */
using System;

internal sealed class ProfileRecord2
{
    private readonly System.Guid id;
    private readonly System.Nullable<System.Guid> fallbackId;
    private readonly System.Nullable<System.Guid> previousId;
    private readonly PowerMode mode;
    private readonly bool isActive;
}
