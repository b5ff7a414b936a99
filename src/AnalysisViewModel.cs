/*
 * View model for a power-plan analysis screen. It holds the audit sections, the plan summary, busy
 * and error state, the capture time, and the analysis progress and status, and it exposes refresh,
 * start and cancel commands. Refresh and analysis each keep their own cancellation source, and a
 * refresh version counter sits alongside them. Derived read-only properties turn this state into
 * flags for the view: data present, error present, content visible and analysis idle.
 */
using System;

using System.Collections.Generic;

using System.Linq;

using System.Text.RegularExpressions;

using System.Threading;

using System.Threading.Tasks;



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

    public AnalysisViewModel() : this(new ReadingLoader())
    {
    }

    internal AnalysisViewModel(ReadingLoader loader)
    {
        this.loader = loader;
        sourceSet = new SourceSet { AcceptButtonText = "Analyze the active plan" };
        refreshCommand = new RelayCommand(() => _ = RefreshAsync());
        startAnalysisCommand = new RelayCommand(_ => _ = StartAnalysisAsync(), _ => !IsAnalyzing);
        cancelAnalysisCommand = new RelayCommand(_ => analysisCancellation?.Cancel(), _ => IsAnalyzing);
        _ = RefreshAsync();
    }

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
                OnPropertyChanged();
                OnPropertyChanged(nameof(HasData));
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
            OnPropertyChanged();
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
                OnPropertyChanged();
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
            OnPropertyChanged();
            OnPropertyChanged(nameof(HasError));
            OnPropertyChanged(nameof(IsContentVisible));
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
            OnPropertyChanged();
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
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsAnalysisIdle));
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
                OnPropertyChanged();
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
            OnPropertyChanged();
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
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Reads the accept text from the current source set each time; the constructor sets the first.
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

    /// <summary>
    /// Reads the active plan (powercfg /getactivescheme) into the summary.
    /// </summary>
    private async Task RefreshAsync()
    {
        refreshCancellation?.Cancel();
        refreshCancellation = new CancellationTokenSource();
        CancellationToken token = refreshCancellation.Token;
        int version = ++refreshVersion;
        IsBusy = true;
        try
        {
            string output = await Task.Run(() => loader.Read("/getactivescheme"), token);
            if (version == refreshVersion)
            {
                ReadSummary(output);
            }
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception ex)
        {
            ErrorMessage = ex.Message;
        }
        finally
        {
            if (version == refreshVersion)
            {
                IsBusy = false;
            }
        }
    }

    /// <summary>
    /// Reads every setting of the active plan (powercfg /query): one section a subgroup, one row a
    /// setting with its plugged-in (AC) and battery (DC) values.
    /// </summary>
    internal async Task StartAnalysisAsync()
    {
        analysisCancellation = new CancellationTokenSource();
        CancellationToken token = analysisCancellation.Token;
        IsAnalyzing = true;
        AnalysisProgress = 0;
        AnalysisStatus = "Reading the active plan's settings";
        try
        {
            string output = await Task.Run(() => loader.Read("/query"), token);
            AnalysisProgress = 0.5;
            ReadSummary(output);
            List<AuditCheck> checks = new List<AuditCheck>();
            foreach (string group in Regex.Split(output, @"\r?\n(?=  \S)").Skip(1).Where(x => NamedGuid.IsMatch(x.Split('\n')[0])))
            {
                token.ThrowIfCancellationRequested();
                checks.Add(ReadSection(group));
                AnalysisStatus = "Read " + checks[^1].Title;
            }
            Sections = checks;
            AnalysisProgress = 1;
            AnalysisStatus = checks.Sum(x => x.Findings.Count) + " settings in " + checks.Count + " groups";
            sourceSet = new SourceSet { AcceptButtonText = "Analyze again" };
            OnPropertyChanged(nameof(StartAnalysisButtonText));
        }
        catch (OperationCanceledException)
        {
            AnalysisStatus = "Analysis cancelled";
        }
        catch (Exception ex)
        {
            ErrorMessage = ex.Message;
        }
        finally
        {
            IsAnalyzing = false;
        }
    }

    /// <summary>
    /// A GUID and, in brackets, its name: the plan, subgroup and setting lines of powercfg.
    /// </summary>
    private static readonly Regex NamedGuid = new Regex(@"([0-9a-fA-F-]{36})\s+\((.*)\)");

    private void ReadSummary(string output)
    {
        Match plan = NamedGuid.Match(output);
        Summary = plan.Success ? new PowerPlanSummary(plan.Groups[2].Value, plan.Groups[1].Value, "Active power plan, read with powercfg") : null;
        CapturedAt = DateTime.Now.ToString("g");
        ErrorMessage = plan.Success ? string.Empty : output.Trim();
    }

    /// <summary>
    /// A subgroup block: its GUID line and alias, then each setting's GUID line (indented by four),
    /// its alias and possible values (by six) and its current AC and DC indexes (by four). Powercfg's
    /// labels are localized, so the parts are told apart by their indent and order.
    /// </summary>
    private static AuditCheck ReadSection(string group)
    {
        string[] lines = group.Split('\n').Select(x => x.TrimEnd('\r')).Where(x => x.Contains(':')).Append("    -:").ToArray();
        Match header = NamedGuid.Match(lines[0]);
        List<EvidenceRow> findings = new List<EvidenceRow>();
        Match setting = null;
        List<string> values = new List<string>();
        Dictionary<string, string> names = new Dictionary<string, string>();
        string units = null, index = null, previous = null;
        foreach (string line in lines.Skip(1))
        {
            int indent = line.Length - line.TrimStart().Length;
            string value = line.Substring(line.IndexOf(':') + 1).Trim();
            if (indent == 4 && !value.StartsWith("0x") && (NamedGuid.IsMatch(line) || line == "    -:"))
            {
                if (setting != null)
                {
                    string[] texts = values.Select(x => names.TryGetValue(x, out string text) ? text : Convert.ToInt64(x, 16) + (units == null ? "" : " " + units)).ToArray();
                    findings.Add(new EvidenceRow(setting.Groups[2].Value, texts.ElementAtOrDefault(0), texts.Length > 1 ? "On battery: " + texts[1] : null, "powercfg", setting.Groups[1].Value));
                }
                (setting, units, index) = (NamedGuid.Match(line), null, null);
                values.Clear();
                names.Clear();
            }
            else if (indent == 4 && value.StartsWith("0x"))
            {
                values.Add(value);
            }
            else if (indent == 6 && Regex.IsMatch(value, @"^\d+$"))
            {
                index = value;
            }
            else if (indent == 6 && index != null)
            {
                names["0x" + int.Parse(index).ToString("x8")] = value;
                index = null;
            }
            else if (indent == 6 && previous != null && previous.StartsWith("0x") && !value.StartsWith("0x"))
            {
                units = value;
            }
            previous = value;
        }
        string alias = lines.Length > 1 && !NamedGuid.IsMatch(lines[1]) ? lines[1].Substring(lines[1].IndexOf(':') + 1).Trim() : null;
        return new AuditCheck(header.Groups[1].Value, header.Groups[2].Value, alias, findings);
    }
}
