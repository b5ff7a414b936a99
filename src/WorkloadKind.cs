/// <summary>
/// Eight workload kinds numbered from zero to seven, with Integer first and IdleWake last.
/// </summary>
internal enum WorkloadKind
{
    Integer = 0,
    Mixed = 1,
    Heavy = 2,
    CalculationVerified = 3,
    CalculationVerifiedB = 4,
    Burst = 5,
    HighBoost = 6,
    IdleWake = 7,
}
