/*
 * Holds per-member serialization options that are set through attribute properties. Each
 * value-type option is kept in a nullable internal field, so code that reads the fields can tell
 * an option that was never assigned (null) from one explicitly set to its default. The public
 * getters hide that difference by returning the type's default when the option is unset. Types,
 * argument arrays and the item name are stored and returned exactly as given.
 */
using System;
using Microsoft.Win32.TaskScheduler;

internal sealed partial class SerializedNameAttribute : Attribute
{
    /// <summary>
    /// Null means the attribute usage never assigned this option. Assigning the property always
    /// stores a value, even the enum's zero value.
    /// </summary>
    internal AccessLevel? memberSerialization;

    internal PrivacyFormat? objectCreation;

    internal ReferenceLoopMode? referenceLoop;

    internal NullValueMode? nullValueHandling;

    internal DefaultValueMode? defaultValueHandling;

    internal bool? isRequired;

    internal NumberMode? numberHandling;

    internal bool? allowNull;

    internal ReferenceLoopMode? itemReference;

    internal DefaultValueMode? itemDefaults;

    /// <summary>
    /// Stored without checks, so a null type or a null argument array is accepted and kept as is.
    /// </summary>
    private Type converterType;

    private object[] converterArguments;

    private Type readerType;

    private object[] readerArguments;

    private string itemName;

    public Type ConverterType
    {
        get => this.converterType;
        set => this.converterType = value;
    }

    public object[] ConverterArguments
    {
        get => this.converterArguments;
        set => this.converterArguments = value;
    }

    public Type ReaderType
    {
        get => this.readerType;
        set => this.readerType = value;
    }

    public object[] ReaderArguments
    {
        get => this.readerArguments;
        set => this.readerArguments = value;
    }

    public AccessLevel MemberSerialization
    {
        // When unset, this returns default(AccessLevel), the enum's zero value. That result looks
        // the same as an explicit assignment of zero.
        get => this.memberSerialization.GetValueOrDefault();
        set => this.memberSerialization = value;
    }

    public PrivacyFormat ObjectCreation
    {
        get => this.objectCreation.GetValueOrDefault();
        set => this.objectCreation = value;
    }

    public ReferenceLoopMode ReferenceLoop
    {
        get => this.referenceLoop.GetValueOrDefault();
        set => this.referenceLoop = value;
    }

    public NullValueMode NullValueHandling
    {
        get => this.nullValueHandling.GetValueOrDefault();
        set => this.nullValueHandling = value;
    }

    public DefaultValueMode DefaultValueHandling
    {
        get => this.defaultValueHandling.GetValueOrDefault();
        set => this.defaultValueHandling = value;
    }

    public bool IsRequired
    {
        // When unset, this reads as false, just like IsRequired = false. Read isRequired to tell
        // the two apart.
        get => this.isRequired.GetValueOrDefault();
        set => this.isRequired = value;
    }

    public NumberMode NumberHandling
    {
        get => this.numberHandling.GetValueOrDefault();
        set => this.numberHandling = value;
    }

    public string ItemName
    {
        // A reference type needs no nullable wrapper, so null here already means unset.
        get => this.itemName;
        set => this.itemName = value;
    }

    public ReferenceLoopMode ItemReference
    {
        get => this.itemReference.GetValueOrDefault();
        set => this.itemReference = value;
    }

    public DefaultValueMode ItemDefaults
    {
        get => this.itemDefaults.GetValueOrDefault();
        set => this.itemDefaults = value;
    }

    public bool AllowNull
    {
        get => this.allowNull.GetValueOrDefault();
        set => this.allowNull = value;
    }
}
