/// <summary>
/// Legacy is value zero, so a default ExecutionMode is Legacy, not Unknown.
/// </summary>
internal enum ExecutionMode
{
    Legacy,
    Multiprocess,
    Unknown
}
