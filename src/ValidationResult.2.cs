/// <summary>
/// Maps a validation outcome from serialized fields: whether it passed, the revision id and a
/// result URI string.
/// </summary>
public sealed class ValidationResult
{
    [SerializedName("PassedValidation")]
    public bool PassedValidation { get; set; }

    [SerializedName("RevisionId")]
    public string RevisionId { get; set; }

    [SerializedName("ValidationResultUri")]
    public string ValidationResultUri { get; set; }
}
