/*
 * Holds a component's identity, value kind, width, default and current values, unit, status and
 * settings source in readonly fields, plus four init-only properties that are set only in object
 * initializers.
 */
using System;
using App.Views;

internal sealed class ComponentDescriptor2
{
    readonly string id;
    readonly string name;
    readonly string description;
    readonly TuningParameter parameter;

    readonly string category;

    readonly ValueKind2 kind;
    readonly string guid;
    readonly string width;
    readonly string defaultValue;

    readonly string currentValue;

    readonly string unit;
    readonly DeviceStatus state;

    readonly string sourcePath;
    readonly SettingsSourceKind sourceKind;
    readonly MatchMode matchMode;

    /// <summary>
    /// Init-only auto-property with its own storage, separate from the kind field above.
    /// </summary>
    public ValueKind2 Kind { get; init; }

    public string Guid { get; init; }

    public string Width { get; init; }

    public DeviceStatus State { get; init; }
}
