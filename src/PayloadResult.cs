/// <summary>
/// Mutable holder of a payload's JSON text, together with its revision number, SHA-256 text,
/// signature and an unchanged flag.
/// </summary>
internal sealed class PayloadResult
{
    public bool Unchanged { get; set; }

    public long Revision { get; set; }

    public string PayloadJson { get; set; }

    public string Sha256 { get; set; }

    public string Signature { get; set; }
}
