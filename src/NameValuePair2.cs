/*
 * A mutable name/value string pair; both parts start as empty strings rather than null.
 */
using System.Windows;
using System.Windows.Controls;
using System.Text.Json.Serialization;

public sealed class NameValuePair2
{
    public string Name { get; set; } = "";
    public string Value { get; set; } = "";
}
