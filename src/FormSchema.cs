using System.Collections.Generic;

public sealed class FormSchema
{
    int schemaVersion;
    axa extractor;
    string firmwareSha256;
    string language;
    List<PackageEntry2> formSets;
    List<FormDescriptor> forms;
    List<FormJumpRule> references;
    List<fwc> varStores;
    List<FormQuestion> questions;
    List<TweakRule> conditions;
    List<aex> diagnostics;

    public int SchemaVersion { get; set; }
    public axa Extractor { get; set; }
    public string FirmwareSha256 { get; set; }
    public string Language { get; set; }
    public List<PackageEntry2> FormSets { get; set; }
    public List<FormDescriptor> Forms { get; set; }
    public List<FormJumpRule> References { get; set; }
    public List<fwc> VarStores { get; set; }
    public List<FormQuestion> Questions { get; set; }
    public List<TweakRule> Conditions { get; set; }
    public List<aex> Diagnostics { get; set; }
}
