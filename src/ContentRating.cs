/*
 * Holds an identifier record and a store content rating whose strings and lists start as null
 * despite non-nullable types, so they must be filled before reading.
 */
using System.Collections.Generic;

internal sealed class RequestKey
{
    private readonly HistogramBucket _histogramBucket;
    public string Id { get; init; } = null!;
}

/// <summary>
/// One age rating, with its system, rating ID, descriptors, disclaimers and interactive elements.
/// </summary>
public sealed class ContentRating
{
    [SerializedName("RatingSystem")]
    public string RatingSystem { get; set; } = null!;
    [SerializedName("RatingId")]
    public string RatingId { get; set; } = null!;
    [SerializedName("RatingDescriptors")]
    public List<string> RatingDescriptors { get; set; } = null!;
    /// <summary>
    /// Element type is object, so disclaimers carry no fixed shape.
    /// </summary>
    [SerializedName("RatingDisclaimers")]
    public List<object> RatingDisclaimers { get; set; } = null!;
    [SerializedName("InteractiveElements")]
    public List<string> InteractiveElements { get; set; } = null!;
}
