/// <summary>
/// Result of an apply step: a success flag, a message, and the time as a string, alongside count
/// and metadata fields.
/// </summary>
internal sealed class ApplyResult
{
    private OptionalCount count;
    private MetadataCache primaryMetadata;
    private MetadataCache secondaryMetadata;

    public bool Success { get; set; }

    public string Message { get; set; }

    public string Time { get; set; }
}
