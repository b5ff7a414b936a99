/*
 * Holds per-type creation details for an ItemPicker: the underlying, created and non-nullable
 * types, a constructor, factories and a resolved flag.
 */
using System;
using Material.Icons;
using Material.Icons.WPF;

internal sealed class SerializationContract : ItemPicker {
    private readonly System.Type underlyingType;
    private readonly System.Type createdType;
    private SettingBase setting;
    private readonly System.Type nonNullableType;
    /// <summary>
    /// Unlike the readonly type fields, creatorType can be replaced after construction, as can the
    /// factories and isResolved.
    /// </summary>
    [ParameterFlag(ParameterKind.PublicConstructors)]
    private System.Type creatorType;
    private System.Func<object?> defaultCreator;
    private readonly bool isNullable;
    private readonly System.Reflection.ConstructorInfo constructor;
    private ObjectFactory<object> internalConverter;
    private ObjectFactory<object> cachedCreator;
    private bool isResolved;

    public System.Func<string, string>? NameTransform { get; set; }

    public ObjectFactory<object>? Converter { get; set; }
}
