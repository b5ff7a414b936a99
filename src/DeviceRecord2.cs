/*
 * Two integers serialized under the names level and systemId.
 */
using System.Security.Policy;

public sealed class DeviceRecord2
{
    [SerializedName("level")]
    public int Level { get; set; }

    [SerializedName("systemId")]
    public int SystemId { get; set; }
}
