/// <summary>
/// Read-only bundle of raw bytes with a source, a format and an encrypted flag.
/// </summary>
internal sealed class EncryptedPayload
{
    private readonly byte[] data;

    private readonly string source;

    private readonly string format;

    private readonly bool isEncrypted;
}
