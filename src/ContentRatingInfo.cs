/*
 * Holds a content rating whose properties map to serialized names, one of them a dotted key.
 */
using System.Collections.Generic;

public sealed class ContentRatingInfo
{
    [SerializedName("ageRating")]
    public int AgeRating { get; set; }

    [SerializedName("optOut.DVR")]
    public bool OptOutDvr { get; set; }

    [SerializedName("thirdPartyAppRatings")]
    public List<DeviceRecord2> ThirdPartyAppRatings { get; set; }
}
