using System;
using System.Collections.Generic;

[Frozen]
internal sealed partial class Fingerprint : IEquatable<Fingerprint>
{
    private readonly CompositeKey _key;
    private readonly IReadOnlyDictionary<string, string> _properties;
    private readonly ComponentDescriptor _component;
}
