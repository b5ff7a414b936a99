/// <summary>
/// Frozen severity scale Ignore, Warn, Error; Ignore is zero, the default.
/// </summary>
[Frozen]
internal enum Severity
{
    Ignore,
    Warn,
    Error
}
