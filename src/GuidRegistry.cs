/*
 * ReadingSourceItem subclass with three static read-only GUIDs: primary, secondary and fallback.
 */
using System;

internal sealed class GuidRegistry : ReadingSourceItem
{
    private static readonly Guid primaryGuid;

    private static readonly Guid secondaryGuid;

    private static readonly Guid fallbackGuid;
}
