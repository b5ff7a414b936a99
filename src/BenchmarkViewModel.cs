using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using App.Views;
using Newtonsoft.Json;

/// <summary>
/// The system benchmark's runs: each run is kept as a report in the program's folder and shown as
/// a row; rows are uploaded and published through the server client and two chosen rows are
/// compared. The run itself hashes on every core for a set time: the graphics workload that the
/// reports also describe is not rebuilt here.
/// </summary>
internal sealed class BenchmarkViewModel : ObservableModel
{
    private readonly string folder;
    private readonly IBackendClient client;
    private readonly Dictionary<BenchmarkTest, BenchmarkReport> reports = new Dictionary<BenchmarkTest, BenchmarkReport>();
    private ResultComparison comparison;
    private string status;

    public BenchmarkViewModel() : this(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Program", "benchmarks"), new BackendClient(new JournalStore()))
    {
    }

    internal BenchmarkViewModel(string folder, IBackendClient client)
    {
        this.folder = folder;
        this.client = client;
        this.PublishCommand = new RelayCommand(x => _ = SubmitAsync(this.reports[(BenchmarkTest)x], true));
        foreach (string file in Directory.Exists(folder) ? Directory.GetFiles(folder, "*.json") : Array.Empty<string>())
        {
            Add(JsonConvert.DeserializeObject<BenchmarkReport>(File.ReadAllText(file), SerializedNameContractResolver.Settings));
        }
    }

    public ObservableCollection<BenchmarkTest> Tests { get; } = new ObservableCollection<BenchmarkTest>();

    public RelayCommand PublishCommand { get; }

    public ResultComparison Comparison
    {
        get => this.comparison;
        private set => SetProperty(ref this.comparison, value);
    }

    public string Status
    {
        get => this.status;
        private set => SetProperty(ref this.status, value);
    }

    /// <summary>
    /// Hashes 1 MB blocks with SHA-256 on every core for the given time and keeps the rate (MB/s).
    /// </summary>
    internal async Task<BenchmarkReport> RunAsync(TimeSpan duration, CancellationToken cancellationToken)
    {
        DateTimeOffset started = DateTimeOffset.UtcNow;
        Stopwatch watch = Stopwatch.StartNew();
        long blocks = 0;
        await Task.Run(() => Parallel.For(0, Environment.ProcessorCount, _ =>
        {
            byte[] block = new byte[1 << 20];
            do
            {
                SHA256.HashData(block);
                Interlocked.Increment(ref blocks);
            }
            while (watch.Elapsed < duration && !cancellationToken.IsCancellationRequested);
        }), cancellationToken);
        cancellationToken.ThrowIfCancellationRequested();
        double rate = blocks / watch.Elapsed.TotalSeconds;
        BenchmarkReport report = new BenchmarkReport
        {
            RunId = Guid.NewGuid().ToString("N"),
            TimestampUtc = started,
            Status = "completed",
            DurationMs = watch.ElapsedMilliseconds,
            Score = new ScoreReport { Cpu = rate, PerCoreScore = rate / Environment.ProcessorCount, Available = true },
        };
        Directory.CreateDirectory(this.folder);
        File.WriteAllText(Path.Combine(this.folder, report.RunId + ".json"), JsonConvert.SerializeObject(report, Formatting.Indented, SerializedNameContractResolver.Settings));
        Add(report);
        return report;
    }

    /// <summary>
    /// Uploads the run (the server answers with its submission id), or publishes an uploaded one;
    /// the journal keeps each step.
    /// </summary>
    internal async Task SubmitAsync(BenchmarkReport report, bool publish)
    {
        BenchmarkTest test = this.reports.Single(x => x.Value == report).Key;
        try
        {
            if (publish)
            {
                this.client.SetValue(report.RunId, new ReportOutcome { SubmissionId = this.client.GetProvider(report.RunId).SubmissionId, Visibility = App.Views.VisibilityState.Visible, ReceivedUtc = DateTimeOffset.UtcNow.ToString("o") });
                test.IsPublished = true;
            }
            else
            {
                ContactResult result = await this.client.QueryAsync(new BenchmarkRun { RunId = report.RunId, TimestampUtc = report.TimestampUtc, RankingPerformanceScore = report.Score?.Cpu }, null, CancellationToken.None);
                this.client.SetFlag(report.RunId, true, new SubmissionInfo { SubmissionId = result.SubmissionId, UploadAvailable = true });
                test.IsUploaded = true;
            }
            Status = (publish ? "Published " : "Uploaded ") + test.Name;
        }
        catch (Exception ex) when (ex is InvalidOperationException or System.Net.Http.HttpRequestException)
        {
            Status = ex.Message;
        }
    }

    /// <summary>
    /// A row for the run, with the upload and publication that the journal holds for it.
    /// </summary>
    private void Add(BenchmarkReport report)
    {
        BenchmarkTest test = new BenchmarkTest(report.TimestampUtc.LocalDateTime.ToString("g"), report.Score?.Cpu?.ToString("N0") + " MB/s", new ScoreEntry { Icon = Material.Icons.MaterialIconKind.Speedometer });
        SubmissionStatus? submitted = this.client.GetProvider(report.RunId)?.Status;
        test.IsUploaded = submitted >= SubmissionStatus.Uploaded;
        test.IsPublished = submitted == SubmissionStatus.Published;
        test.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(BenchmarkTest.IsSelectedForComparison))
            {
                Compare();
            }
        };
        this.reports[test] = report;
        this.Tests.Add(test);
    }

    /// <summary>
    /// The first two rows chosen for comparison, in the order of the list.
    /// </summary>
    private void Compare()
    {
        BenchmarkTest[] chosen = this.Tests.Where(x => x.IsSelectedForComparison).Take(2).ToArray();
        ScoreReport[] scores = chosen.Select(x => this.reports[x].Score ?? new ScoreReport()).ToArray();
        Comparison = chosen.Length < 2 ? null : new ResultComparison(x => x, null, null, new[]
        {
            new ComparisonRow("Score", scores[0].Cpu ?? 0, scores[1].Cpu ?? 0, "MB/s"),
            new ComparisonRow("Per core", scores[0].PerCoreScore ?? 0, scores[1].PerCoreScore ?? 0, "MB/s"),
        })
        {
            FirstName = chosen[0].Name,
            SecondName = chosen[1].Name,
        };
    }
}
