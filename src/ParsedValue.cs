/*
 * Warning CS0649, for fields never assigned, is switched off from this point on.
 */
#pragma warning disable CS0649
public sealed class ParsedValue
{
    private string kind;
    private int? bits;
    private string raw;
    public string Kind { get; set; }
    public int? Bits { get; set; }
    public string Raw { get; set; }
}
