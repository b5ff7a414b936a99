/// <summary>
/// Validation outcome from Invalid to Qualified; Invalid is zero and so the default.
/// </summary>
internal enum ValidationState
{
    Invalid,
    QualificationRequired,
    Qualified
}
