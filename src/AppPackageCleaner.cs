/*
 * Holds the downloader, installer and diagnostic probe for a package cleanup, a lock object and
 * the active run, whose holder pairs a cancellation source with the run's validation task.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

public sealed class AppPackageCleaner : ServiceBase
{
    private readonly IPackageDownloader downloader;
    private readonly IPackageInstaller installer;
    private readonly IDiagnosticProbe diagnosticProbe;
    private readonly object syncRoot;
    private CancellationHolder activeRun;

    private sealed class CancellationHolder
    {
        private readonly CancellationTokenSource cancellationSource;
        private Task<ValidationResultInfo> task;
    }

    private sealed class ActionProgress<T> : IProgress<T>
    {
        private Action<T> handler;

        /// <summary>
        /// Forwards each report to the handler, doing nothing when it is null.
        /// </summary>
        public void Report(T value) => handler?.Invoke(value);
    }
}
