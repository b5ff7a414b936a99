/*
 * Probe contract: a support check plus asynchronous runs that report ImageInfo progress, one
 * overload taking a cancellation token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

public interface IDiagnosticProbe
{
    Task RunAsync(IProgress<ImageInfo> progress, CancellationToken cancellationToken);

    Task RunAsync(IProgress<ImageInfo> progress);

    bool IsSupported();
}
