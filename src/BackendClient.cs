using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using App.Views;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>
/// Publishes benchmark runs to the program's server (its address is api_endpoint in config.json):
/// a run is posted under benchmarks/, its publication put under publications/, and each step is
/// kept in the submission journal.
/// </summary>
internal sealed class BackendClient : IBackendClient
{
    private static readonly HttpClient Http = new HttpClient();
    private readonly JournalStore journal;
    private Action<SubmissionStatus> handlers;

    public BackendClient(JournalStore journal)
    {
        this.journal = journal;
    }

    public void AddHandler(Action<SubmissionStatus> handler) => this.handlers += handler;

    public void RemoveHandler(Action<SubmissionStatus> handler) => this.handlers -= handler;

    public async Task<ContactResult> QueryAsync(BenchmarkRun run, OptimizationProfile profile, CancellationToken cancellationToken)
    {
        HttpResponseMessage response = await Http.PostAsync(Address("benchmarks"), Json(new { run, profile = profile?.PublicAlias }), cancellationToken);
        response.EnsureSuccessStatusCode();
        return new ContactResult { SubmissionId = (string)JObject.Parse(await response.Content.ReadAsStringAsync(cancellationToken))["id"] };
    }

    /// <summary>
    /// Nothing reads a layout from this client: an empty one.
    /// </summary>
    public GridLayout BuildLayout(SessionRequest request) => new GridLayout();

    public BenchmarkSubmissionRecord GetProvider(string key) => this.journal.Load().FirstOrDefault(x => x.RunId == key);

    /// <summary>
    /// Puts the outcome of a submission (its visibility) on the server and marks the run published.
    /// </summary>
    public void SetValue(string key, ReportOutcome outcome)
    {
        Http.Send(new HttpRequestMessage(HttpMethod.Put, Address("publications/" + outcome.SubmissionId)) { Content = Json(outcome) }).EnsureSuccessStatusCode();
        Keep(key, outcome.SubmissionId, SubmissionStatus.Published, null);
    }

    /// <summary>
    /// Marks the run uploaded (or not) under the submission the server answered with.
    /// </summary>
    public void SetFlag(string key, bool value, SubmissionInfo info) => Keep(key, info.SubmissionId, value ? SubmissionStatus.Uploaded : SubmissionStatus.None, info);

    private void Keep(string key, string submissionId, SubmissionStatus status, SubmissionInfo info)
    {
        BenchmarkSubmissionRecord record = GetProvider(key) ?? new BenchmarkSubmissionRecord { RunId = key };
        record.SubmissionId = submissionId;
        record.Status = status;
        record.RequiredArtifacts = info?.RequiredArtifacts ?? record.RequiredArtifacts;
        record.LastAttemptUtc = DateTimeOffset.UtcNow;
        this.journal.Save(record);
        this.handlers?.Invoke(status);
    }

    private static Uri Address(string path) =>
        new Uri(new Uri(ConfigData.Load().ApiEndpoint ?? throw new InvalidOperationException("No server address is set (api_endpoint in config.json)")), path);

    private static StringContent Json(object body) => new StringContent(JsonConvert.SerializeObject(body, SerializedNameContractResolver.Settings), Encoding.UTF8, "application/json");
}
