/*
 * View model for a power-plan analysis screen. It holds the audit sections, the plan summary, busy
 * and error state, the capture time, and the analysis progress and status, and it exposes refresh,
 * start and cancel commands. Refresh and analysis each keep their own cancellation source, and a
 * refresh version counter sits alongside them. Derived read-only properties turn this state into
 * flags for the view: data present, error present, content visible and analysis idle.
 */
using System;

using System.Collections.Generic;

using System.Threading;



internal sealed class AnalysisViewModel : ObservableModel
{
    private readonly ReadingLoader loader;

    private readonly TimingConfig timing;

    /// <summary>
    /// Separate sources let a refresh and an analysis be cancelled independently of each other.
    /// </summary>
    private CancellationTokenSource? refreshCancellation;

    private CancellationTokenSource? analysisCancellation;

    private int refreshVersion;

    /// <summary>
    /// Starts as an empty array rather than null, so Sections.Count can be read before any load and
    /// HasData starts out false.
    /// </summary>
    private IReadOnlyList<AuditCheck> sections = Array.Empty<AuditCheck>();

    private PowerPlanSummary? summary;

    private bool isBusy;

    /// <summary>
    /// Starts empty, so there is no error until a message is assigned.
    /// </summary>
    private string errorMessage = string.Empty;

    private string capturedAt = string.Empty;

    private bool hasError;

    private bool isAnalyzing;

    private double analysisProgress;

    private string analysisStatus = string.Empty;

    private bool showForcedDriverSettings;

    private AnalysisSession? session;

    private SourceSet? sourceSet;

    private readonly RelayCommand refreshCommand;

    private readonly RelayCommand startAnalysisCommand;

    private readonly RelayCommand cancelAnalysisCommand;

    public RelayCommand RefreshCommand
    {
        get
        {
            return refreshCommand;
        }
    }

    public RelayCommand StartAnalysisCommand
    {
        get
        {
            return startAnalysisCommand;
        }
    }

    public RelayCommand CancelAnalysisCommand
    {
        get
        {
            return cancelAnalysisCommand;
        }
    }

    public IReadOnlyList<AuditCheck> Sections
    {
        get
        {
            return sections;
        }

        private set
        {
            // Compares references, so assigning a new list with the same items still replaces the
            // old one.
            if (sections != value)
            {
                sections = value;
            }
        }
    }

    public PowerPlanSummary? Summary
    {
        get
        {
            return summary;
        }

        private set
        {
            summary = value;
        }
    }

    public bool IsBusy
    {
        get
        {
            return isBusy;
        }

        private set
        {
            if (isBusy != value)
            {
                isBusy = value;
            }
        }
    }

    public string ErrorMessage
    {
        get
        {
            return errorMessage;
        }

        private set
        {
            errorMessage = value;
            // HasError is recomputed on every assignment: a message of only spaces counts as no
            // error, and "Timeout" sets it to true.
            hasError = !string.IsNullOrWhiteSpace(errorMessage);
        }
    }

    public string CapturedAt
    {
        get
        {
            return capturedAt;
        }

        private set
        {
            capturedAt = value;
        }
    }

    public bool IsAnalyzing
    {
        get
        {
            return isAnalyzing;
        }

        private set
        {
            if (isAnalyzing != value)
            {
                isAnalyzing = value;
            }
        }
    }

    public double AnalysisProgress
    {
        get
        {
            return analysisProgress;
        }

        private set
        {
            // Uses exact double comparison, so any change to the progress value, however small, is
            // stored.
            if (analysisProgress != value)
            {
                analysisProgress = value;
            }
        }
    }

    public string AnalysisStatus
    {
        get
        {
            return analysisStatus;
        }

        private set
        {
            analysisStatus = value;
        }
    }

    public bool ShowForcedDriverSettings
    {
        get
        {
            return showForcedDriverSettings;
        }

        private set
        {
            if (showForcedDriverSettings != value)
            {
                showForcedDriverSettings = value;
            }
        }
    }

    /// <summary>
    /// Reads the accept text from the current source set each time, so sourceSet must be assigned
    /// before this is read; if it is null, reading throws NullReferenceException.
    /// </summary>
    public string StartAnalysisButtonText => sourceSet.AcceptButtonText;

    public bool IsAnalysisIdle => !IsAnalyzing;

    /// <summary>
    /// True once Sections has at least one entry.
    /// </summary>
    public bool HasData => Sections.Count > 0;

    public bool HasError => hasError;

    /// <summary>
    /// Content shows exactly when there is no error, e.g. ErrorMessage "Timeout" hides it and an
    /// empty message shows it again.
    /// </summary>
    public bool IsContentVisible => !HasError;
}
