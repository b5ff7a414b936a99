/// <summary>
/// Keeps one array reference fixed, though the bytes inside stay writable through Value.
/// </summary>
internal sealed class ByteValue2
{
    private readonly byte[] value;

    public byte[] Value => value;
}
