/*
 * Read-only description of one tuning parameter: its identity, status, optional integer bounds,
 * current and default values as text, allowed values and display text, plus previous and current
 * DeviceStatus. Only State is exposed, and it can be assigned once through init. Minimum and
 * maximum are nullable, so a missing bound stays null rather than zero.
 */
using System.Collections.Generic;
using App.Views;

internal sealed class DefaultValues
{
    private readonly TuningParameter parameter;

    private readonly string key;

    private readonly DeviceStatus status;

    private readonly SignState signState;

    private readonly int? minimum;

    private readonly int? maximum;

    private readonly string currentValue;

    private readonly string defaultValue;

    private readonly SettingsSourceKind source;

    private readonly MatchMode matchMode;

    private readonly IReadOnlyList<string> allowedValues;

    private readonly string description;

    private readonly DeviceStatus previousState;

    private readonly DeviceStatus state;

    private readonly string displayName;

    private readonly string unit;

    private readonly string location;

    private readonly string remarks;

    public DeviceStatus State
    {
        get
        {
            return state;
        }
        init
        {
            state = value;
        }
    }
}
