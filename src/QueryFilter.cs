/// <summary>
/// Plain filter triple made of the fields to match, an operator string and a value.
/// </summary>
internal sealed class QueryFilter
{
    public string[] Fields { get; set; }
    public string Operator { get; set; }
    public string Value { get; set; }
}
