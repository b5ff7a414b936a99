/// <summary>
/// Three outcomes of an apply step: success, rejected prerequisite, or failure.
/// </summary>
internal enum ApplyResult
{
    Success,
    RejectedPrerequisite,
    Failed
}
