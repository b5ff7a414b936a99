/*
 * Describes one app entry: its ID, a 64-bit declaration order and a list of extension strings,
 * each mapped to a same-named key.
 */
using System.Collections.Generic;

public sealed class AppDeclaration
{
    private string applicationId;
    private long declarationOrder;
    private List<string> extensions;

    [SerializedName("ApplicationId")]
    public string ApplicationId
    {
        get => applicationId;
        set => applicationId = value;
    }

    [SerializedName("DeclarationOrder")]
    public long DeclarationOrder
    {
        get => declarationOrder;
        set => declarationOrder = value;
    }

    [SerializedName("Extensions")]
    public List<string> Extensions
    {
        get => extensions;
        set => extensions = value;
    }
}
