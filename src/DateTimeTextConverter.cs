/*
 * With nullable annotations enabled, DateFormat is the converter's one setting and may be left
 * null.
 */
#nullable enable

internal sealed class DateTimeTextConverter : ConverterBase
{
    public string? DateFormat { get; set; }
}
