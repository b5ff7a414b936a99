/*
 * Metadata for one property: its name, underlying name, declaring type, member accessor, attribute
 * provider, contract, order and flags for readable, writable, ignored and required. The handling
 * options are nullable, so each can be left unset, and the item-prefixed fields repeat several of
 * them for items. Public members add a model type, a default value, show, enable and filter
 * predicates, and a ChangeAction callback taking two objects.
 */
using System;

internal sealed class PropertyMetadata
{
    /// <summary>
    /// optionalKind, isRequired and isHidden are internal rather than private, so other types in
    /// the assembly can read and set them directly.
    /// </summary>
    internal RequirementLevel? optionalKind;
    internal bool isRequired;
    private bool hasDefaultValue;
    private string propertyName;
    internal bool isHidden;
    private SettingBase setting;
    private Type declaringType;
    private int? order;
    private string underlyingName;
    private IMemberAccessor memberAccessor;
    private IAttributeProvider attributeProvider;
    private ContractBase contract;
    private bool isIgnored;
    private bool isReadable;
    private bool isWritable;
    private bool hasMemberAttribute;
    private bool? isReference;
    private EntrySource? entrySource;
    private DefaultHandling? defaultHandling;
    private LoopHandling? loopHandling;
    private CreationHandling? creationHandling;
    private TypeNameMode? typeNameMode;
    private ContractBase itemContract;
    private bool? itemIsReference;
    private TypeNameMode? itemTypeNameMode;
    private LoopHandling? itemLoopHandling;

    [ParameterFlag(ParameterKind.PublicParameterlessConstructor)]
    public Type ModelType { get; set; }

    public object DefaultValue { get; set; }

    public Predicate<object> ShowPredicate { get; set; }

    public Predicate<object> EnablePredicate { get; set; }

    public Predicate<object> FilterPredicate { get; set; }

    public Action<object, object> ChangeAction { get; set; }
}
