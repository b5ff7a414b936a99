internal enum RegressionVerdict
{
    NoRegressionDetected = 0,
    RegressionSuspected = 1,
    EvidenceInsufficient = 2
}
