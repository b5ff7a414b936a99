/*
 * Holds two lists of untyped objects, one for excluded properties and one for included ones, and
 * both start out empty.
 */
using System.Collections.Generic;

public sealed class PropertyFilter
{
    [SerializedName("ExclusionProperties")]
    public List<object> ExclusionProperties { get; set; } = new();

    [SerializedName("InclusionProperties")]
    public List<object> InclusionProperties { get; set; } = new();
}
