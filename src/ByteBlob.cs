/// <summary>
/// Wraps a byte array exposed through a read-only Value property.
/// </summary>
internal sealed class ByteBlob
{
    public byte[] Value { get; }
}
