/*
 * Describes one file to upload: its name, kind, size, SHA-256 text, whether it is required, an
 * upload policy and a content encoding. Each property maps to a snake_case JSON key.
 */
using App.Views;

internal sealed class UploadFileSpec
{
    private string _name;
    private UploadKind _kind;
    private long _sizeBytes;
    private string _sha256;
    private bool _required;
    private string _uploadPolicy;
    private string _contentEncoding;

    [SerializedName("name")]
    public string Name { get => _name; set => _name = value; }

    [SerializedName("kind")]
    public UploadKind Kind { get => _kind; set => _kind = value; }

    /// <summary>
    /// A long holds sizes beyond the int range. The value is 0 until it is set.
    /// </summary>
    [SerializedName("size_bytes")]
    public long SizeBytes { get => _sizeBytes; set => _sizeBytes = value; }

    [SerializedName("sha256")]
    public string Sha256 { get => _sha256; set => _sha256 = value; }

    /// <summary>
    /// Required is false until it is set.
    /// </summary>
    [SerializedName("required")]
    public bool Required { get => _required; set => _required = value; }

    [SerializedName("upload_policy")]
    public string UploadPolicy { get => _uploadPolicy; set => _uploadPolicy = value; }

    [SerializedName("content_encoding")]
    public string ContentEncoding { get => _contentEncoding; set => _contentEncoding = value; }
}
