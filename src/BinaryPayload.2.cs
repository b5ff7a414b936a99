/// <summary>
/// Holds one byte array; Data returns the stored array itself, not a copy.
/// </summary>
internal sealed class BinaryPayload
{
    private byte[] data;

    public byte[] Data
    {
        get => data;
        set => data = value;
    }
}
