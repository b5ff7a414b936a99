/*
 * Mirrors an image reference: MIME type, inline data or URL, all optional.
 */
#nullable enable
internal sealed class ImageLink
{
    public string? MimeType { get; set; }
    public string? Data { get; set; }
    public string? Url { get; set; }
}
