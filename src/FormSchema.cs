/*
 * Carries one form schema as a mutable container: a version number, source identification and
 * separate lists of its sets, forms, references, stores, questions, conditions and diagnostics. No
 * list is created here, so each one stays null until a caller assigns it.
 */
using System.Collections.Generic;

public sealed class FormSchema
{
    int schemaVersion;
    ExtractorInfo extractor;
    string firmwareSha256;
    string language;
    List<PackageEntry2> formSets;
    List<FormDescriptor> forms;
    List<FormJumpRule> references;
    List<FormVarStore> varStores;
    List<FormQuestion> questions;
    List<TweakRule> conditions;
    List<FormDiagnostic> diagnostics;

    public int SchemaVersion { get; set; }
    public ExtractorInfo Extractor { get; set; }
    /// <summary>
    /// Kept as plain text; nothing here checks its length or format.
    /// </summary>
    public string FirmwareSha256 { get; set; }
    public string Language { get; set; }
    public List<PackageEntry2> FormSets { get; set; }
    public List<FormDescriptor> Forms { get; set; }
    public List<FormJumpRule> References { get; set; }
    public List<FormVarStore> VarStores { get; set; }
    public List<FormQuestion> Questions { get; set; }
    public List<TweakRule> Conditions { get; set; }
    public List<FormDiagnostic> Diagnostics { get; set; }
}
