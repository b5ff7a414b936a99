/// <summary>
/// Health levels from Healthy to Problem; Healthy is zero and so the default.
/// </summary>
internal enum HealthStatus
{
    Healthy,
    Notice,
    Problem,
    Unknown
}
