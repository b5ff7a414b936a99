/*
 * Carries an eligibility verdict in serialized form: whether a run is eligible, its
 * classification, invalid and diagnostic-run flags, a list of PauseTrigger warnings and a count of
 * engine warnings, each under its snake_case key.
 */
using System.Collections.Generic;

internal sealed class EligibilityReport
{
    [SerializedName("eligible")]
    public bool IsEligible { get; set; }

    [SerializedName("classification")]
    public string Classification { get; set; }

    [SerializedName("invalid")]
    public bool IsInvalid { get; set; }

    [SerializedName("diagnostic_run")]
    public bool IsDiagnosticRun { get; set; }

    [SerializedName("warnings")]
    public List<PauseTrigger> Warnings { get; set; }

    [SerializedName("engine_warning_count")]
    public int EngineWarningCount { get; set; }
}
