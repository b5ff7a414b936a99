/// <summary>
/// Describes one listing image as read from serialized metadata, with every property bound to a key
/// spelled exactly like its name. Colours, caption, purpose, position info, the SHA-256 hash of the
/// unscaled image and the Uri are kept as plain strings without parsing, so an invalid colour or
/// link is stored unchanged. FileSizeInBytes, Height and Width are 64-bit, so they hold values
/// beyond the int range. As value types they read zero until assigned, which cannot be told apart
/// from a real zero.
/// </summary>
public sealed class TileImage
{
    private string backgroundColor;
    private string caption;
    private long fileSizeInBytes;
    private string foregroundColor;
    private long height;
    private string imagePositionInfo;
    private string imagePurpose;
    private string unscaledImageSHA256Hash;
    private string uri;
    private long width;

    [SerializedName("BackgroundColor")]
    public string BackgroundColor
    {
        get => backgroundColor;
        set => backgroundColor = value;
    }

    [SerializedName("Caption")]
    public string Caption
    {
        get => caption;
        set => caption = value;
    }

    [SerializedName("FileSizeInBytes")]
    public long FileSizeInBytes
    {
        get => fileSizeInBytes;
        set => fileSizeInBytes = value;
    }

    [SerializedName("ForegroundColor")]
    public string ForegroundColor
    {
        get => foregroundColor;
        set => foregroundColor = value;
    }

    [SerializedName("Height")]
    public long Height
    {
        get => height;
        set => height = value;
    }

    [SerializedName("ImagePositionInfo")]
    public string ImagePositionInfo
    {
        get => imagePositionInfo;
        set => imagePositionInfo = value;
    }

    [SerializedName("ImagePurpose")]
    public string ImagePurpose
    {
        get => imagePurpose;
        set => imagePurpose = value;
    }

    [SerializedName("UnscaledImageSHA256Hash")]
    public string UnscaledImageSHA256Hash
    {
        get => unscaledImageSHA256Hash;
        set => unscaledImageSHA256Hash = value;
    }

    [SerializedName("Uri")]
    public string Uri
    {
        get => uri;
        set => uri = value;
    }

    [SerializedName("Width")]
    public long Width
    {
        get => width;
        set => width = value;
    }
}
