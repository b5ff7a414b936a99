/// <summary>
/// Request body with a list of upload specs and a raw-audit opt-in flag, serialized as "items" and
/// "raw_audit_opt_in"; a null list is kept as given.
/// </summary>
internal sealed class AuditPayload
{
    private System.Collections.Generic.List<UploadFileSpec> items;
    private bool rawAuditOptIn;

    [SerializedName("items")]
    public System.Collections.Generic.List<UploadFileSpec> Items
    {
        get => this.items;
        set => this.items = value;
    }

    [SerializedName("raw_audit_opt_in")]
    public bool RawAuditOptIn
    {
        get => this.rawAuditOptIn;
        set => this.rawAuditOptIn = value;
    }
}
