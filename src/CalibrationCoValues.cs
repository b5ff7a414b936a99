internal static class CalibrationCoValues
{
    public static bool HasKnownCoValues(CalibrationProfile calibration) =>
        calibration.PerCoreFields.Count > 0 || calibration.PerCoreSeries.Count > 0;
}
