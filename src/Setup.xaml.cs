/*
 * Abstract base for a setting. It holds internal lifecycle and visibility flags, the setting type
 * and sources, optional lists of save and load handlers and dependencies, value info objects, and
 * a value getter delegate. Nullable annotations are on, so only the members marked ? are declared
 * as possibly null.
 */
#nullable enable
using System;
using System.Collections.Generic;

public abstract class SettingBase
{
    internal bool isDisposed;
    internal bool isInitialized;
    internal bool isLoaded;
    /// <summary>
    /// settingType, _backingType and BackingType all carry the same ParameterFlag with
    /// ParameterKind.AllConstructors.
    /// </summary>
    [ParameterFlag(ParameterKind.AllConstructors)]
    internal Type settingType;
    internal SettingSource source;
    internal ValueSource2 valueSource;
    internal bool isReadOnly;
    internal bool isHidden;
    internal bool isRequired;

    /// <summary>
    /// The four handler lists and _dependencies have no initializer, so they start as null rather
    /// than as empty lists.
    /// </summary>
    private List<SerializationHandler>? _beforeSaveHandlers;
    private List<SerializationHandler>? _afterSaveHandlers;
    private List<SerializationHandler>? _beforeLoadHandlers;
    private List<SerializationHandler>? _afterLoadHandlers;
    private List<DependencyInfo>? _dependencies;
    [ParameterFlag(ParameterKind.AllConstructors)]
    private Type _backingType;
    private readonly Type _declaredType;
    /// <summary>
    /// _isNullable can be true, false or null, and it starts as null.
    /// </summary>
    private bool? _isNullable;
    private ContractBase? _currentValueInfo;
    private ContractBase? _internalValueInfo;
    private Func<object>? _valueGetter;
    private bool _hasDefaultValue;

    [ParameterFlag(ParameterKind.AllConstructors)]
    public Type BackingType
    {
        get => _backingType;
        set => _backingType = value;
    }

    public ContractBase? CurrentValueInfo
    {
        get => _currentValueInfo;
        set => _currentValueInfo = value;
    }

    public ContractBase? InternalValueInfo
    {
        get => _internalValueInfo;
        // CurrentValueInfo can be set publicly, but InternalValueInfo can be replaced only from
        // within this assembly.
        internal set => _internalValueInfo = value;
    }

    /// <summary>
    /// Func&lt;object&gt; is called to produce the value, and it stays null until it is assigned.
    /// </summary>
    public Func<object>? ValueGetter
    {
        get => _valueGetter;
        set => _valueGetter = value;
    }
}
