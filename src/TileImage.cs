/// <summary>
/// Describes one image attached to a product: its type, address, caption, size, colors and position
/// text, each mapped to its serialized name.
/// </summary>
public sealed class TileImage
{
    [SerializedName("imageType")]
    public string ImageType { get; set; }

    [SerializedName("url")]
    public string Url { get; set; }

    [SerializedName("caption")]
    public string Caption { get; set; }

    /// <summary>
    /// Height and Width are plain ints, so if a value is never set it reads as 0, not as missing.
    /// </summary>
    [SerializedName("height")]
    public int Height
    {
        get; set;
    }

    [SerializedName("width")]
    public int Width
    {
        get; set;
    }

    /// <summary>
    /// Colors are kept as text, not parsed into brushes.
    /// </summary>
    [SerializedName("backgroundColor")]
    public string BackgroundColor { get; set; }

    [SerializedName("foregroundColor")]
    public string ForegroundColor { get; set; }

    [SerializedName("imagePositionInfo")]
    public string ImagePositionInfo { get; set; }
}
