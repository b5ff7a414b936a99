/*
 * Four string lists, for media type, category, user age and price type, each under its serialized
 * name.
 */
using System.Collections.Generic;
using System.Security.Policy;

public sealed class FilterCriteria
{
    [SerializedName("mediaType")]
    public List<string> MediaType { get; set; }
    [SerializedName("Category")]
    public List<string> Category { get; set; }
    [SerializedName("UserAge")]
    public List<string> UserAge { get; set; }
    [SerializedName("PriceType")]
    public List<string> PriceType { get; set; }
}
