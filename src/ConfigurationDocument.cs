/*
 * Holds a stored configuration marked Frozen. It keeps composite and base keys, a revision, a
 * version, timestamps and a dirty flag. It also keeps several category mappings, core affinity
 * masks, a fingerprint, a status, an audit log and read-only dictionaries keyed by affinity mask
 * or by string.
 */
using System;
using System.Collections.Generic;

[Frozen]
internal sealed class ConfigurationDocument
{
    private CompositeKey _key;
    private DeviceMapping _deviceMapping;
    private CacheEntry2 _cacheEntry;
    private RevisionTag _revision;
    private CompositeKey _baseKey;
    private DateTimeOffset _timestamp;
    private CategoryMapping _primaryCategories;
    private CategoryMapping _secondaryCategories;
    private CoreAffinityMask _coreMask;
    private Fingerprint2 _fingerprint;
    private uint _version;
    private CategoryMapping _inputCategories;
    private CategoryMapping _outputCategories;
    private CategoryMapping _defaultCategories;
    private CategoryMapping _overrideCategories;
    private CoreAffinityMask _overrideCoreMask;
    private ResultStatus _status;
    private AuditLog _auditLog;
    private DateTimeOffset _lastModified;
    private bool _isDirty;
    /// <summary>
    /// These dictionaries are typed as IReadOnlyDictionary, so code that sees only that type cannot
    /// add or remove entries.
    /// </summary>
    private IReadOnlyDictionary<AffinityMask, ServiceContext> _services;
    private IReadOnlyDictionary<AffinityMask, StringValue> _values;
    private IReadOnlyDictionary<AffinityMask, DeviceMapping> _devices;
    private IReadOnlyDictionary<string, string> _properties;
    private IReadOnlyDictionary<string, string> _metadata;
    /// <summary>
    /// These four StringValue fields are static, so every document shares the same instances.
    /// </summary>
    private static readonly StringValue _emptyValue;
    private static readonly StringValue _defaultValue;
    private static readonly StringValue _unknownValue;
    private static readonly StringValue _noneValue;

    public string Name { get; set; }
}
