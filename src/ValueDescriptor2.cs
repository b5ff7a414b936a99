/*
 * Describes one value. Its type list, value, name and LocValue flag carry serialized names. The
 * display and state flags are marked IgnoreOnSend and are get-only.
 */
using System.Collections.Generic;

internal sealed class ValueDescriptor2
{
    private List<string> valueTypes;
    private string value;
    /// <summary>
    /// Unlike the other fields, valueName is internal rather than private, so other code in the
    /// assembly can read or change it without going through ValueName.
    /// </summary>
    internal string valueName;
    private bool locValue;

    [SerializedName("ValueTypes")]
    internal List<string> ValueTypes { get; set; }

    [SerializedName("Value")]
    internal string Value { get; set; }

    [SerializedName("ValueName")]
    internal string ValueName { get; set; }

    [SerializedName("LocValue")]
    internal bool LocValue { get; set; }

    [IgnoreOnSend]
    internal string DisplayName { get; }

    [IgnoreOnSend]
    internal bool IsRequired { get; }

    [IgnoreOnSend]
    internal bool IsReadOnly { get; }

    [IgnoreOnSend]
    internal bool IsHidden { get; }

    [IgnoreOnSend]
    internal bool IsEditable { get; }

    [IgnoreOnSend]
    internal bool IsVisible { get; }
}
