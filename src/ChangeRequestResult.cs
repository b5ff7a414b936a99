/*
 * Holds the result of one package toggle request: the change, its outcome, state text, optional
 * exit code, error text and whether a retry was offered.
 */
using Microsoft.Win32;

#nullable disable

internal sealed class ChangeRequestResult
{
    public PackageToggle Change { get; set; }

    public TuningOutcome Outcome { get; set; }

    public string State { get; set; }

    public int? ExitCode { get; set; }

    public string Error { get; set; }

    public bool RetryOffered { get; set; }
}
