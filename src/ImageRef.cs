/// <summary>
/// Image reference holding a string image id, an Id that may be null, and a URL.
/// </summary>
public sealed class ImageRef
{
    private string imageId;
    private long? id;
    private string url;

    public string ImageId { get; set; }

    public long? Id { get; set; }

    public string Url { get; set; }
}
