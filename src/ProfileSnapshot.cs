using System.Collections.Generic;

[Frozen]
internal sealed class ProfileSnapshot
{
    private CompositeKey key;
    private Fingerprint2 fingerprint;
    private IReadOnlyDictionary<DeviceMapping, gej> mappings;
    private CompositeKey? previousKey;
}
