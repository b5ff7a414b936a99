/// <summary>
/// Carries a revision number, payload JSON as text, and Sha256 and Signature strings, all settable
/// so a serializer can fill them.
/// </summary>
internal sealed class SignedPayload
{
    private long _Revision;
    private string _PayloadJson;
    private string _Sha256;
    private string _Signature;

    public long Revision { get => this._Revision; set => this._Revision = value; }

    public string PayloadJson { get => this._PayloadJson; set => this._PayloadJson = value; }

    public string Sha256 { get => this._Sha256; set => this._Sha256 = value; }

    public string Signature { get => this._Signature; set => this._Signature = value; }
}
