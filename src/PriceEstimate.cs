/// <summary>
/// Approximate size in bytes and a price, both as 64-bit longs.
/// </summary>
public sealed class PriceEstimate
{
    [SerializedName("approximateSizeInBytes")]
    public long ApproximateSizeInBytes { get; set; }

    [SerializedName("price")]
    public long Price { get; set; }
}
