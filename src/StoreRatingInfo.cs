/// <summary>
/// Holds store rating figures under serialized names equal to the property names. The average is a
/// double, the counts are 64-bit, and the aggregate time span is kept as a string. Only TrialCount
/// is nullable, so an absent trial count stays distinct from zero.
/// </summary>
public sealed class StoreRatingInfo
{
    [SerializedName("AverageRating")]
    public double AverageRating
    {
        get;
        set;
    }
    [SerializedName("AggregateTimeSpan")]
    public string AggregateTimeSpan
    {
        get;
        set;
    }
    [SerializedName("RatingCount")]
    public long RatingCount
    {
        get;
        set;
    }
    [SerializedName("PurchaseCount")]
    public long PurchaseCount
    {
        get;
        set;
    }
    [SerializedName("TrialCount")]
    public long? TrialCount
    {
        get;
        set;
    }
    [SerializedName("RentalCount")]
    public long RentalCount
    {
        get;
        set;
    }
    [SerializedName("PlayCount")]
    public long PlayCount
    {
        get;
        set;
    }
}
