/*
 * WPF validation rule that checks text against a compiled host-name pattern.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Controls;

public sealed class PatternValidationRule : ValidationRule
{
    private static readonly Regex hostPattern = new Regex("^(?=.{1,253}$)(?=.*[a-zA-Z])([a-zA-Z0-9](?:[a-zA-Z0-9-]{0,61}[a-zA-Z0-9])?\\.)+[a-zA-Z]{2,}$");

    public override System.Windows.Controls.ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo) => hostPattern.IsMatch(value as string ?? string.Empty) ? System.Windows.Controls.ValidationResult.ValidResult : new System.Windows.Controls.ValidationResult(false, "Not a valid host name.");
}
