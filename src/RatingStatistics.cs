/// <summary>
/// Serialized rating totals: average rating over a time span kept as text, with rating, purchase,
/// rental and play counts; only the trial count is nullable, so it can be absent.
/// </summary>
public sealed class RatingStatistics
{
  [SerializedName("AverageRating")]
  public double AverageRating { get; set; }

  [SerializedName("AggregateTimeSpan")]
  public string AggregateTimeSpan { get; set; }

  [SerializedName("RatingCount")]
  public long RatingCount { get; set; }

  [SerializedName("PurchaseCount")]
  public long PurchaseCount { get; set; }

  [SerializedName("TrialCount")]
  public long? TrialCount { get; set; }

  [SerializedName("RentalCount")]
  public long RentalCount { get; set; }

  [SerializedName("PlayCount")]
  public long PlayCount { get; set; }
}
