/*
 * Holds the OriginalReleaseDate key as a nullable DateTime, null when no date is set.
 */
using System;

public sealed class ReleaseInfo5
{
    [SerializedName("OriginalReleaseDate")]
    public DateTime? OriginalReleaseDate { get; set; }
}
