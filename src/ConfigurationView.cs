/*
 * A backend client contract with subscribe and unsubscribe calls for submission status handlers, a
 * cancellable async query over a benchmark run and profile, and a builder for layouts. It also has
 * string-keyed calls to look up a submission record, set an outcome and set a flag. A settings
 * view model beside it holds the selected package.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

internal interface IBackendClient
{
    void AddHandler(Action<App.Views.SubmissionStatus> handler);

    void RemoveHandler(Action<App.Views.SubmissionStatus> handler);

    Task<ContactResult> QueryAsync(BenchmarkRun run, OptimizationProfile profile, CancellationToken cancellationToken);

    GridLayout BuildLayout(SessionRequest request);

    BenchmarkSubmissionRecord GetProvider(string key);

    void SetValue(string key, ReportOutcome outcome);

    void SetFlag(string key, bool value, SubmissionInfo info);
}
internal sealed class ConfigurationView
    : SettingsViewModelBase
{
    private AppxPackageItem selectedPackage;

    protected override void OnValueChanged(object value) => selectedPackage = value as AppxPackageItem;
}
