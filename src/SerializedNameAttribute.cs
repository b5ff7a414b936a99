/*
 * Marks a property, field or parameter with a serialized name and formatting options, at most once
 * per target. Each option is kept in a nullable internal field, so code reading those fields can
 * tell an option that was never set from one set to its default value. The public properties use
 * GetValueOrDefault, so an unset enum reads as its zero value, an unset bool as false and an unset
 * Order as 0.
 */
#nullable enable
using System;

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false)]
internal sealed partial class SerializedNameAttribute : Attribute
{
    /// <summary>
    /// These fields stay null unless the matching named argument is given. For example, with
    /// Precision = EntrySource.Computed, precision is set while rounding stays null, and Rounding
    /// still returns default(RoundingKind).
    /// </summary>
    internal EntrySource? precision;
    internal ValueFormat? format;
    internal RoundingKind? rounding;
    internal UnitKind? unit;
    internal ScaleKind? scale;
    internal bool? ignored;
    internal int? order;
    internal SerializationMode? mode;
    internal bool? optional;
    internal RoundingKind? fallback;
    internal ScaleKind? fallbackScale;
    private Type? valueType;
    private object[]? valueArguments;
    private Type? elementType;
    private object[]? elementArguments;
    private string? alias;

    public SerializedNameAttribute()
    {
    }

    /// <summary>
    /// The positional name goes into alias. Named arguments are applied after the constructor, so
    /// an explicit Alias = ... replaces it.
    /// </summary>
    public SerializedNameAttribute(string name)
    {
        this.alias = name;
    }

    /// <summary>
    /// The type and argument pairs are kept as given, with no check that the arguments fit the
    /// type.
    /// </summary>
    public Type? ValueType { get => this.valueType; set => this.valueType = value; }

    public object[]? ValueArguments { get => this.valueArguments; set => this.valueArguments = value; }

    public Type? ElementType { get => this.elementType; set => this.elementType = value; }

    public object[]? ElementArguments { get => this.elementArguments; set => this.elementArguments = value; }

    public EntrySource Precision { get => this.precision.GetValueOrDefault(); set => this.precision = value; }

    public ValueFormat Format { get => this.format.GetValueOrDefault(); set => this.format = value; }

    public RoundingKind Rounding { get => this.rounding.GetValueOrDefault(); set => this.rounding = value; }

    public UnitKind Unit { get => this.unit.GetValueOrDefault(); set => this.unit = value; }

    public ScaleKind Scale { get => this.scale.GetValueOrDefault(); set => this.scale = value; }

    public bool Ignored { get => this.ignored.GetValueOrDefault(); set => this.ignored = value; }

    public int Order { get => this.order.GetValueOrDefault(); set => this.order = value; }

    public SerializationMode Mode { get => this.mode.GetValueOrDefault(); set => this.mode = value; }

    public string? Alias { get => this.alias; set => this.alias = value; }

    public RoundingKind Fallback { get => this.fallback.GetValueOrDefault(); set => this.fallback = value; }

    public ScaleKind FallbackScale { get => this.fallbackScale.GetValueOrDefault(); set => this.fallbackScale = value; }

    public bool Optional { get => this.optional.GetValueOrDefault(); set => this.optional = value; }
}
