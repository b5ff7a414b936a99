/// <summary>
/// Serializes one value, an executable's SHA-256 string, under the key exe_sha256.
/// </summary>
internal sealed class ExecutableHash
{
    [SerializedName("exe_sha256")]
    public string ExeSha256 { get; set; }
}
