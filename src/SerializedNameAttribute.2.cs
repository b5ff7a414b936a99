using System;
using Microsoft.Win32.TaskScheduler;

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false)]
internal sealed class SerializedNameAttribute : Attribute
{
    internal AccessLevel? memberSerialization;

    internal PrivacyFormat? objectCreation;

    internal ReferenceLoopMode? referenceLoop;

    internal NullValueMode? nullValueHandling;

    internal DefaultValueMode? defaultValueHandling;

    internal bool? isRequired;

    internal int? order;

    internal NumberMode? numberHandling;

    internal bool? allowNull;

    internal ReferenceLoopMode? itemReference;

    internal DefaultValueMode? itemDefaults;

    private Type converterType;

    private object[] converterArguments;

    private Type readerType;

    private object[] readerArguments;

    private string itemName;

    public Type ConverterType
    {
        get;
        set;
    }

    public object[] ConverterArguments
    {
        get;
        set;
    }

    public Type ReaderType
    {
        get;
        set;
    }

    public object[] ReaderArguments
    {
        get;
        set;
    }

    public AccessLevel MemberSerialization
    {
        get;
        set;
    }

    public PrivacyFormat ObjectCreation
    {
        get;
        set;
    }

    public ReferenceLoopMode ReferenceLoop
    {
        get;
        set;
    }

    public NullValueMode NullValueHandling
    {
        get;
        set;
    }

    public DefaultValueMode DefaultValueHandling
    {
        get;
        set;
    }

    public bool IsRequired
    {
        get;
        set;
    }

    public int Order
    {
        get;
        set;
    }

    public NumberMode NumberHandling
    {
        get;
        set;
    }

    public string ItemName
    {
        get;
        set;
    }

    public ReferenceLoopMode ItemReference
    {
        get;
        set;
    }

    public DefaultValueMode ItemDefaults
    {
        get;
        set;
    }

    public bool AllowNull
    {
        get;
        set;
    }
}
