/*
 * Frozen release record: selection, category, packed value, publish and fetch times, and
 * fingerprint.
 */
using System;

[Frozen]
public sealed partial class ReleaseInfo
{
    SelectedItem selection;
    CategoryMapping category;
    PackedValue packedValue;
    DateTimeOffset publishedAt;
    DateTimeOffset fetchedAt;
    Fingerprint2 fingerprint;
}
