/*
 * Holds serialized lists of properties to exclude and to include, with untyped entries kept as
 * plain objects.
 */
using System.Collections.Generic;

public sealed class PropertyFilter
{
    [SerializedName("ExclusionProperties")]
    public List<object> ExclusionProperties { get; set; }

    [SerializedName("InclusionProperties")]
    public List<object> InclusionProperties { get; set; }
}
